/*
 * A postal address with a type and an optional validity period.
 */
using System;

namespace CalveTix.Models.ServiceTypes
{
    public class AddressStructure
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string Postcode { get; set; }
        public TypeStructure Type { get; set; }
        /// <summary>
        /// Each DateTime has a bool Specified flag beside it that records whether the date is
        /// present, because a DateTime value cannot be null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public bool StartDateSpecified { get; set; }
        public DateTime EndDate { get; set; }
        public bool EndDateSpecified { get; set; }
    }
}
