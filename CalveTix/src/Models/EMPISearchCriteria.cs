/*
 * Name and date-of-birth criteria for a patient search.
 */
using System;

namespace CalveTix.Models
{
    /// <summary>
    /// DateOfBirth is a non-nullable DateTime, so leaving it unset sends DateTime.MinValue.
    /// </summary>
    public class EMPISearchCriteria
    {
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public DateTime DateOfBirth { get; set; }
    }
}
