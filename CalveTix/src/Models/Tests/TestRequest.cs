/*
 * A test request model that carries request details, mostly as strings. It also offers display
 * strings derived from its two GALLALIADateTime values.
 */
using System.Collections.Generic;
using CalveTix.Models.CustomModels;
using Xamarin.Forms;

namespace CalveTix.Models.Tests
{
    public class TestRequest: BaseTestRequest
    {
        public string Fasting { get; set; }
        public string PatientMode { get; set; }
        public string ReferenceDataSource { get; set; }
        /// <summary>
        /// Must be set before the three Requested*String properties are read, because their getters
        /// dereference it without a null check.
        /// </summary>
        public GALLALIADateTime RequestedDateTime { get; set; }
        public string PatientType { get; set; }
        public string Urgency { get; set; }
        /// <summary>
        /// Must likewise be non-null before ExpectedDateString is read.
        /// </summary>
        public GALLALIADateTime ExpectedDate { get; set; }
        /// <summary>
        /// Flags like this are held as strings rather than bools, so comparisons depend on the
        /// exact text stored.
        /// </summary>
        public string Pregnant { get; set; }
        public string LmpDate { get; set; }
        public string BreastFeeding { get; set; }
        public string InPatient { get; set; }
        public string OxygenRequired { get; set; }
        public string AmbulanceRequired { get; set; }
        public string HasConsentCapacity { get; set; }
        public string ContactType { get; set; }
        public string ContactNo { get; set; }
        public string Designation { get; set; }
        public string Weight { get; set; }
        public string PatientContactType { get; set; }
        public string PatientContact { get; set; }
        public string Transport { get; set; }
        public string CreatineLevel { get; set; }
        public string CreatineAmount { get; set; }
        public string BarrierNursed { get; set; }
        public string Metformin { get; set; }
        public string Tests { get; set; }
        public string Radiologist { get; set; }
        /// <summary>
        /// An integer that is 0 when unset; it is read alongside ClinicalActType.
        /// </summary>
        public int ClinicalActFkId { get; set; }
        public string ClinicalActType { get; set; }
        public List<ClinicalObservationItem> DataList { get; set; }
        public string RequestedDateString { get { return RequestedDateTime.ShortDate; } }
        public string RequestedTimeString { get { return RequestedDateTime.ShortTime; } }
        /// <summary>
        /// Uses DateDetails rather than the separate ShortDate and ShortTime used by the two
        /// properties above.
        /// </summary>
        public string RequestedDateTimeString { get { return RequestedDateTime.DateDetails; } }
        public string ExpectedDateString{ get { return ExpectedDate.DateDetails; } }

    }
}
