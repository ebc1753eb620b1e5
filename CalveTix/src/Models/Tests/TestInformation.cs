/*
 * Data shapes for test requests, results, filters and reports as passed between the app's services
 * and its pages. RequestResultItem carries one request or result with flattened patient details
 * and builds a PatientData for demographic matching from them; ResultListItem extends it with the
 * full report structure. ResultHistoryItem turns one line of a result history into display text.
 * It marks abnormal values from the high/low flag, extracts a link from an acute kidney injury
 * alert and labels report lines by their status flag.
 */
using System.Collections.Generic;
using CalveTix.Models.CustomModels;
using CalveTix.Models.ServiceTypes;
using CalveTix.GALLALIA.Enums;
using CalveTix.Utility.Matching.PatientDemographics;

namespace CalveTix.Models.Tests
{
    public class Comment
    {
        public string Id { get; set; }
        public string MainComment { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Fields common to test requests; TestRadiologyRequest adds patient and request details on
    /// top.
    /// </summary>
    public abstract class BaseTestRequest
    {
        public string PatientLocation { get; set; }
        public string Consultant { get; set; }
        public string OrgCode { get; set; }
        public string RequestedBy { get; set; }
        public string Priority { get; set; }
    }

    public class ClinicalObservationItem
    {
        /// <summary>
        /// The req id of the request
        /// </summary>
        public string ParentObservationActId { get; set; }

        /// <summary>
        /// The test that was requested
        /// </summary>
        public string ObservationActType { get; set; }

        public string ObservationActValue { get; set; }

        /// <summary>
        /// The type of Test e.g. MICRO, CHEMICAL
        /// </summary>
        public string ObservationActTerminologyType { get; set; }

        /// <summary>
        /// The code chosen from the test group
        /// </summary>
        public string Term { get; set; }
    }

    /// <summary>
    /// Filter choices for documents: a sort order, a date filter and, for each facet, a list of
    /// selected values.
    /// </summary>
    public class DocumentFilters
    {
        public DocumentSort Sort { get; set; }
        public List<string> DocumentType { get; set; }
        public List<string> Speciality { get; set; }
        public List<string> Author { get; set; }
        public List<string> Site { get; set; }
        public DateFilters Date { get; set; }
    }

    public class RequestResultItem
    {
        public string ID { get; set; }
        public long ReportID { get; set; }
        public long? RequestNumber { get; set; }
        public RequestResultType Type { get; set; }
        public GALLALIADateTime Date { get; set; }
        public GALLALIADateTime ExpectedDate { get; set; }
        public string Label { get; set; }
        public bool IsSensitive { get; set; }
        public string SensitiveStatus { get; set; }
        public string StatusDescription { get; set; }
        public string Department { get; set; }
        public string Site { get; set; }
        public string Clinician { get; set; }
        public string Location { get; set; }
        public string OrgCode { get; set; }
        public GALLALIADateTime DateOfBirth { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string DepartmentTypeDescription { get; set; }
        public bool HasAbnormalResults { get; set; }
        public int ResultVersion { get; set; }
        public bool IsNew { get; set; }
        public bool IsSignedOff { get; set; }
        public bool HasSignificantFinding { get; set; }

        /// <summary>
        /// Builds a new PatientData on every read from the flattened fields and DateOfBirth's short
        /// date, so DateOfBirth must be set first; the string fields default to empty rather than
        /// null.
        /// </summary>
        public PatientData MatchingPatient => new PatientData(FirstName, Surname, HospitalNumber, NhsNumber, DateOfBirth.ShortDate, Gender, AddressLine1, Postcode);

        public string HospitalNumber { get; set; } = string.Empty;

        public string NhsNumber { get; set; } = string.Empty;

        public string FirstName { get; set; } = string.Empty;

        public string Surname { get; set; } = string.Empty;

        public string Gender { get; set; } = string.Empty;

        public string AddressLine1 { get; set; } = string.Empty;

        public string Postcode { get; set; } = string.Empty;

    }

    /// <summary>
    /// Holds the full and the simple form of requests and results side by side; each list stays
    /// null unless the response fills it.
    /// </summary>
    public class RequestResultResponse
    {
        public List<RequestResultItem> Requests { get; set; }
        public List<ResultListItem> Results { get; set; }

        public List<RequestResultItemSimple> RequestsSimple { get; set; }
        public List<RequestResultItemSimple> ResultsSimple { get; set; }
    }

    public class ResultHistoryItem
    {
        public string ResText { get; set; }
        public string ResType { get; set; }
        // ObservationSpecimen ParentObservationSpecimenId extension number
        public int SpecCount { get; set; }
        public string Units { get; set; }
        public string Range { get; set; }
        public string CCount { get; set; }
        public string RCount { get; set; }
        public string Flag { get; set; }
        public string StatusDescription { get; set; }
        public string Code { get; set; }
        public string CodeExpansion { get; set; }
        public string Res { get; set; }
        public string LabCode { get; set; }
        public string Department { get; set; }
        public string Site { get; set; }
        public string DateTimeUpdated { get; set; }
        public string HiLo { get; set; }
        public string OrgCode { get; set; }

        public string ObservationRequestId { get; set; }

        public bool TestDivider { get; set; }

        /// <summary>
        /// Only an exact upper-case H or L counts as abnormal; any other flag, including lower case
        /// or blank, does not.
        /// </summary>
        public bool IsAbnormalResult => HiLo == "H" || HiLo == "L";

        /// <summary>
        /// Recognises an acute kidney injury alert by its label markup in ResText, which must not
        /// be null.
        /// </summary>
        public bool IsAKILink => ResText.Contains("<label>Acute Kidney Injury Alert.");
        /// <summary>
        /// Takes the text between the last href= and the quote before Click, skipping the opening
        /// quote. In &lt;a href="x.pdf"&gt;Click, href= starts at 3, so the link starts at 3 + 5 +
        /// 1 = 9, and the marker at 14 gives length 5, which is x.pdf. Both markers must be present
        /// for Substring to succeed.
        /// </summary>
        public string LinkExtract
        {
            get
            {
                int linkStart = ResText.LastIndexOf("href=", System.StringComparison.Ordinal) + "href=".Length + 1;
                int linkLength = ResText.IndexOf("\">Click", System.StringComparison.Ordinal) - linkStart;

                return ResText.Substring(linkStart, linkLength);
            }
        }
        /// <summary>
        /// Only alert text is parsed for a link; other results give null.
        /// </summary>
        public string PdfLink => IsAKILink ? LinkExtract : null;
        /// <summary>
        /// Reading this sets TestDivider, so TestDivider matches the current values only after
        /// ResultLabel has been read. Radiology lines and lines with a code are not dividers, and
        /// coded lines are indented by five spaces. Only an empty-string Code reaches the divider
        /// branch, because a null Code also differs from "".
        /// </summary>
        public string ResultLabel
        {
            get
            {
                if (Department == "Radiology")
                {
                    TestDivider = false;
                    return $"{ResText} {ResultTypeLabel}";
                }
                if (Code != "")
                {
                    TestDivider = false;
                    return $"{new string(' ', 5)}{ResText} {ResultTypeLabel}";
                }

                TestDivider = true;
                return $"{ResText} {ResultTypeLabel}";
            }
        }
        /// <summary>
        /// Only OBR lines get a status label; A and F both read as authorised, C reads as updated,
        /// and an unknown or missing flag gives an empty label.
        /// </summary>
        public string ResultTypeLabel
        {
            get
            {
                if (ResType != "OBR") return string.Empty;

                string resultType;

                switch (Flag)
                {
                    case "A":
                        resultType = "(Authorised [A])";
                        break;
                    case "F":
                        resultType = "(Authorised [A])";
                        break;
                    case "P":
                        resultType = "(Preliminary [P])";
                        break;
                    case "I":
                        resultType = "(In Progress [I])";
                        break;
                    case "C":
                        resultType = "(Updated [U])";
                        break;
                    case "R":
                        resultType = "(Under Review [R])";
                        break;
                    default:
                        resultType = string.Empty;
                        break;
                }

                return resultType;
            }
        }
    }

    /// <summary>
    /// Adds the full report to a result so a page can show its detail alongside the list fields.
    /// </summary>
    public class ResultListItem : RequestResultItem
    {
        public TestReportStructure TestReportDetails { get; set; }
    }

    /// <summary>
    /// Test-list filter choices: a sort order plus selected tests, departments, locations and
    /// requestors.
    /// </summary>
    public class TestFilters
    {
        public TestSort Sort { get; set; }
        public List<string> Tests { get; set; }
        public List<string> Departments { get; set; }
        public List<string> Locations { get; set; }
        public List<string> Requestors { get; set; }
    }

    /// <summary>
    /// A radiology request adds patient identity, address, the requested tests and the requesting
    /// authority and location to the common request fields.
    /// </summary>
    public class TestRadiologyRequest : BaseTestRequest
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Postcode { get; set; }
        public string FamilyName { get; set; }
        public string GivenName { get; set; }
        public string ConsultantSpecialty { get; set; }
        public GALLALIADateTime DateOfBirth { get; set; }
        public string HospitalNumber { get; set; }
        public string NhsNumber { get; set; }
        public string[] RequestedTest { get; set; }
        public string RequestType { get; set; }
        public string ReasonForRequest { get; set; }
        public int IssuingAuthority { get; set; }
        public string RequestingLocation { get; set; }
    }

    /// <summary>
    /// Describes one test report: its identifiers, who requested and performed it, the patient,
    /// sign-off and notification state, sensitivity, alerts, audit trail and the report document.
    /// </summary>
    public class TestReportStructure
    {
        public IdentifierStructure TestReportId { get; set; }
        public IdentifierStructure SpecimenNumber { get; set; }
        public IdentifierStructure OrderId { get; set; }
        public TypeStructure ReportType { get; set; }
        public CareAgentStructure RequestingClinician { get; set; }
        public ServicePointStructure RequestingLocation { get; set; }
        public CareAgentStructure RequestingOrganisation { get; set; }
        public CareAgentStructure TestingDepartment { get; set; }
        public CareAgentStructure TestingOrganisation { get; set; }

        public PatientIdentificationInformationStructure Patient { get; set; }

        public bool Outstanding { get; set; }
        public bool Superseded { get; set; }

        public bool SignedOff { get; set; }

        public bool PersonalNotificationRequired { get; set; }
        public string Publisher { get; set; }
        public CareAgentStructure PersonalNotificationRecipient { get; set; }
        public bool PersonalNotificationAcknowledged { get; set; }
        public bool PersonalNotificationAcknowledgedSpecified { get; set; }
        public TypeStructure Sensitivity { get; set; }

        public List<TypeStructure> Alert { get; set; }
        public List<AuditRecordStructure> AuditRecord { get; set; }
        public AnyXMLStructure Document { get; set; }
        public TypeStructure DocumentType { get; set; }
    }
}
