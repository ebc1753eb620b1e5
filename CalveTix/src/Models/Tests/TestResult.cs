/*
 * Holds one test result: report, specimen, patient, clinician and status details, plus history
 * items. Three read-only properties build display text: a formatted patient name through
 * FormatHelper, and the collected and received date-time strings.
 */
using System;
using System.Collections.Generic;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA.Helpers;

namespace CalveTix.Models.Tests
{
    public class TestResult
    {
        /// <summary>
        /// May be null if never assigned, because no initializer creates an empty list.
        /// </summary>
        public List<ResultHistoryItem> Items { get; set; }
        public TestReportStructure TestReport { get; set; }
        public string Publisher { get; set; }
        public bool CanSignOff { get; set; }
        public string ReportID { get; set; }
        public string SpecimenNumber { get; set; }
        public GALLALIADateTime DateReceived { get; set; }
        /// <summary>
        /// Not used by DateReceivedString, which takes both the date and the time from
        /// DateReceived.
        /// </summary>
        public GALLALIADateTime TimeReceived { get; set; }
        public GALLALIADateTime DateCollected { get; set; }
        public string TestList { get; set; }
        public string Clinician { get; set; }
        public string SourceCode { get; set; }
        public string SourceName { get; set; }
        public string Department { get; set; }
        public string Site { get; set; }
        public string DepartmentTypeDescription { get; set; }
        public string HospitalNumber { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset birth date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime Dob { get; set; }
        public string Gender { get; set; }
        public string NhsNumber { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string Postcode { get; set; }
        public string OrderNumber { get; set; }
        public string ResultsFlag { get; set; }
        /// <summary>
        /// ResultsAvailable is a bool while ResultsFlag and ResultsStatus are free text, so each
        /// one is set independently.
        /// </summary>
        public bool ResultsAvailable { get; set; }
        public string ResultsStatus { get; set; }
        public bool IsSensitive { get; set; }
        public string SensitiveStatus { get; set; }
        public string OrgCode { get; set; }
        public string ClinicalDetails { get; set; }
        public string AuthorisedBy { get; set; }
        public int ResultVersion { get; set; }
        public string SpecimenComment { get; set; }
        public string ReportComment { get; set; }
        public string ReportGroup { get; set; }
        public string AntibioticTherapy { get; set; }
        public string LabCode { get; set; }
        public string DepartmentCode { get; set; }
        public string DisplayCode { get; set; }
        public bool HasAbnormalResults { get; set; }
        public string PatientName { get; set; }
        public string ObservationRequestId { get; set; }
        /// <summary>
        /// Passes surname, forename and gender to FormatHelper.FormatName, which decides the output
        /// format.
        /// </summary>
        public string FormattedName
        {
            get
            {
                return FormatHelper.FormatName(Surname, Forename, Gender);
            }
        }
        /// <summary>
        /// Joins ShortDate and ShortTime with a single space. DateCollected must be non-null, or
        /// the getter throws NullReferenceException.
        /// </summary>
        public string DateCollectedString
        {
            get
            {
                return DateCollected.ShortDate + " " + DateCollected.ShortTime;
            }
        }
        /// <summary>
        /// Joins the values the same way as DateCollectedString, with the same non-null requirement
        /// on DateReceived.
        /// </summary>
        public string DateReceivedString
        {
            get
            {
                return DateReceived.ShortDate + " " + DateReceived.ShortTime;
            }
        }
    }
}
