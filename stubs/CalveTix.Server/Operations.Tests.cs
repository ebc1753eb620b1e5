// Stands in for the CalveTix back-end's operations on tests: results, requests, new-result notifications, sign-off, PDFs.
using System;
using System.Collections.Generic;
using System.Linq;
using CalveTix.Droid.AppService;

namespace CalveTix.Server
{
    public partial class Operations
    {
        /// <summary>The board's results: its PAS patients', and those its laboratory holds for a number no PAS knows.</summary>
        IEnumerable<SeedResult> Results => seed.Results.Where(r => FindPatient(r.HospitalNumber) != null
            || r.Result.Header.OrgCode == issuingAuthority.ToString() && !seed.Patients.Any(p => p.HospitalNumber == r.HospitalNumber));

        SeedResult Result(string reportId) => Results.FirstOrDefault(r => r.ReportId.ToString() == reportId?.Trim());

        static bool SignedOff(SeedResult result) => result.Result.TestReportDetails?.SignedOff ?? false;

        /// <summary>The caller's new (not yet acknowledged) results for a patient.</summary>
        NotificationDetail[] NotificationsOf(string hospitalNumber) => Results
            .Where(r => r.HospitalNumber == hospitalNumber && !acknowledged.Contains(Username + "/" + r.ReportId))
            .Select(r => new NotificationDetail
            {
                ReportID = r.ReportId.ToString(), ReportDate = r.Date, IsRequest = false,
                Tests = (r.Result.Header.TestList ?? "").Split(',').Select(t => t.Trim()).ToArray(),
                Departments = new[] { r.Result.Header.Department }
            }).ToArray();

        public NotificationDetail[] GetNotificationsByPatient(Patient patient) => NotificationsOf(patient?.HospitalNumber);

        public int AcknowledgeNotifications(string[] reportIds)
        {
            foreach (var id in reportIds ?? new string[0])
                acknowledged.Add(Username + "/" + id);
            return GetWatchListTestResultCount();
        }

        public bool AuditResultSummaryViewed(Patient patient) => FindPatient(patient?.HospitalNumber) != null;

        public RequestResultResponse GetRequestResultItemsByPatientSimple(Patient patient)
        {
            var known = FindPatient(patient?.HospitalNumber);
            if (known == null)
                return new RequestResultResponse { ResultsSimple = new RequestResultItemSimple[0], RequestsSimple = new RequestResultItemSimple[0] };
            var match = new MatchPatientSimple
            {
                FirstName = known.GivenName, Surname = known.FamilyName, HospitalNumber = known.HospitalNumber, NhsNumber = known.NhsNumber,
                DateOfBirth = known.DateOfBirth, Gender = known.Sex, AddressLine1 = known.Address1, PostCode = known.PostCode
            };
            // A result names the patient as the laboratory holds them; an address it lacks is the PAS one.
            MatchPatientSimple Named(RequestHistoryItem h) => new MatchPatientSimple
            {
                FirstName = h.Forename, Surname = h.Surname, HospitalNumber = h.HospitalNumber, NhsNumber = h.NhsNumber,
                DateOfBirth = DateTime.Parse(h.Dob), Gender = h.Gender, AddressLine1 = h.AddressLine1 ?? known.Address1, PostCode = h.Postcode ?? known.PostCode
            };
            return new RequestResultResponse
            {
                ResultsSimple = Results.Where(r => r.HospitalNumber == known.HospitalNumber).OrderByDescending(r => r.Date).Select(r => new RequestResultItemSimple
                {
                    MatchPatient = Named(r.Result.Header), Details = Details(r.Result.Header.TestList, r.Result.Header.SpecimenNumber, r.Date), IsAbnormalResult = r.Result.Header.HasAbnormalResults,
                    IsNewResult = !acknowledged.Contains(Username + "/" + r.ReportId), IsSensitive = r.Result.Header.IsSensitive, IsSignedOff = SignedOff(r),
                    DateOfBirth = known.DateOfBirth, ReportId = r.ReportId, ReportIdString = r.ReportId.ToString(), ID = r.Result.Header.SpecimenNumber,
                    Department = r.Result.Header.Department, Location = r.Result.Header.SourceName, Requestor = r.Result.Header.Clinician,
                    DisplayDate = r.Date.ToString("yyyy-MM-ddTHH:mm:ss")
                }).ToArray(),
                RequestsSimple = seed.Requests.Where(q => q.HospitalNumber == known.HospitalNumber).OrderByDescending(q => q.Date).Select(q => new RequestResultItemSimple
                {
                    MatchPatient = match, Details = Details(q.Details, q.RequestNumber, q.Date), DateOfBirth = known.DateOfBirth, ID = q.RequestNumber, Department = q.Department,
                    Location = q.Location, Requestor = q.Requestor, DisplayDate = q.Date.ToString("yyyy-MM-ddTHH:mm:ss")
                }).ToArray()
            };
        }

        /// <summary>A list item's details as the back-end sends them: label^id^date.</summary>
        static string Details(string label, string id, DateTime date) => $"{label}^{id}^{date:yyyy-MM-ddTHH:mm:ss}";

        public ClinicalObservations GetRequest(string requestNumber) => seed.Requests.FirstOrDefault(q => q.RequestNumber == requestNumber && FindPatient(q.HospitalNumber) != null)?.Lab;

        public WRRSRequest GetRequestRad(string requestNumber) => seed.Requests.FirstOrDefault(q => q.RequestNumber == requestNumber && FindPatient(q.HospitalNumber) != null)?.Radiology;

        /// <summary>The result, which the caller may sign off while it is unsigned and in their name.</summary>
        EnhancedTestResult Shown(SeedResult result)
        {
            if (result == null)
                return null;
            result.Result.CanSignOff = !SignedOff(result) && result.Gmc == User.User.GMC;
            var report = result.Result.TestReportDetails ?? (result.Result.TestReportDetails = new TestReportStructure { TestReportId = new IdentifierStructure { Value = result.ReportId.ToString() } });
            report.SpecimenNumber = report.SpecimenNumber ?? new IdentifierStructure { Value = result.Result.Header.SpecimenNumber };
            return result.Result;
        }

        public EnhancedTestResult GetResult(string reportID) => Shown(Result(reportID));

        public EnhancedTestResult GetResultBySpecimenNumber(string specimenNumber, string site, string department, string orgCode, string reportID) =>
            Shown(string.IsNullOrEmpty(reportID) ? Results.FirstOrDefault(r => r.Result.Header.SpecimenNumber == specimenNumber) : Result(reportID));

        public string GetTestResultPublisher(string specNumber, string orgId, string site, string department) =>
            Results.FirstOrDefault(r => r.Result.Header.SpecimenNumber == specNumber)?.Result.Publisher;

        public bool SignOffTestReport(string reportID, string specimenNumber, bool actionTaken, string additionalInformation)
        {
            var result = Result(reportID);
            if (result == null || SignedOff(result) || result.Gmc != User.User.GMC || result.Result.Header.SpecimenNumber != specimenNumber)
                return false;
            var report = result.Result.TestReportDetails ?? (result.Result.TestReportDetails = new TestReportStructure());
            report.SignedOff = true;
            report.AuditRecord = (report.AuditRecord ?? new AuditRecordStructure[0]).Append(new AuditRecordStructure
            {
                ActionType = new TypeStructure { TypeId = "SIGNOFF", Rubric = actionTaken ? "Signed off, action taken" : "Signed off" },
                ActioneePerson = new CareAgentStructure { PersonName = new PersonNameStructure { GivenName = User.User.FirstName, FamilyName = User.User.LastName } },
                DateTime = DateTime.Now, Comments = additionalInformation
            }).ToArray();
            acknowledged.Add(Username + "/" + result.ReportId);
            return true;
        }

        UnsignedNotificationStructure[] Unsigned(Func<SeedResult, bool> which) => Results.Where(r => !SignedOff(r) && which(r)).OrderByDescending(r => r.Date).Select(r =>
        {
            var header = r.Result.Header;
            var patient = FindPatient(r.HospitalNumber) ?? new Patient
            {
                HospitalNumber = header.HospitalNumber, NhsNumber = header.NhsNumber, GivenName = header.Forename, FamilyName = header.Surname,
                DateOfBirth = DateTime.Parse(header.Dob), Sex = header.Gender
            };
            return new UnsignedNotificationStructure
            {
                Patient = new PatientIdentificationInformationStructure
                {
                    PatientIdentifier = new[] { new IdentifierStructure { Domain = issuingAuthority.ToString(), Value = patient.HospitalNumber } }
                        .Concat(string.IsNullOrEmpty(patient.NhsNumber) ? new IdentifierStructure[0] : new[] { new IdentifierStructure { Domain = NhsDomain, Value = patient.NhsNumber } }).ToArray(),
                    Name = new PersonNameStructure { GivenName = patient.GivenName, FamilyName = patient.FamilyName },
                    DateOfBirth = patient.DateOfBirth, DateOfBirthSpecified = true,
                    DateOfDeath = patient.DateOfDeath, DateOfDeathSpecified = patient.DateOfDeath > DateTime.MinValue,
                    Sex = new TypeStructure { TypeId = patient.Sex, Rubric = patient.Sex }
                },
                SpecimenNumber = new IdentifierStructure { Value = header.SpecimenNumber, Domain = r.ReportId.ToString() },
                Tests = header.TestList, DateReceived = r.Date, DateReceivedSpecified = true, ResultVersion = header.ResultVersion,
                IsSensitive = header.IsSensitive, IsSensitiveSpecified = true, SensitiveStatus = header.SensitiveStatus,
                Clinician = new CareAgentStructure { OrganisationName = header.Clinician, PersonProfessionalCode = new IdentifierStructure { Value = r.Gmc } },
                Department = new CareAgentStructure { OrganisationName = header.Department, Identifier = new IdentifierStructure { Value = header.Department } },
                TestPlacedBy = new CareAgentStructure { Identifier = new IdentifierStructure { Value = r.PlacedBy } },
                Site = new ServicePointStructure { ServicePointId = new IdentifierStructure { Value = header.Site } }
            };
        }).ToArray();

        public int GetResultsAwaitingSingOffCountByGMC(string gmcCode) => GetResultsAwaitingSignOfListByGMC(gmcCode).Length;

        public UnsignedNotificationStructure[] GetResultsAwaitingSignOfListByGMC(string gmcCode) => Unsigned(r => !string.IsNullOrEmpty(gmcCode) && r.Gmc == gmcCode);

        public UnsignedNotificationStructure[] GetResultsAwaitingSignOfListByUser() => Unsigned(r => r.PlacedBy == Username);

        public UnsignedNotificationStructure[] GetResultsAwaitingSignOfListByTeam() =>
            Unsigned(r => seed.Users.Any(u => u.User.Username == r.PlacedBy && u.Team != null && u.Team == User.Team));

        public int GetReferralsAwaitingPrioritisationCount() => (User.ReferralsAwaitingPrioritisation ?? new List<string>()).Count(h => FindPatient(h) != null);

        public int GetDALsAwaitingSignOffCountByGMC(string gmcCode) => seed.DocumentIndexUnavailable?.Contains(issuingAuthority) == true ? -2 : seed.Documents.Count(d => d.Dal && d.Document.Draft && d.Document.GMCCode == gmcCode && FindPatient(d.HospitalNumber) != null);

        public byte[] GetPDFBytes(string url) => seed.Pdfs?.FirstOrDefault(p => p.Url == url)?.Bytes;

        public string GetPDFLink(string path) => seed.Pdfs?.FirstOrDefault(p => p.Url.EndsWith(path ?? "-"))?.Url;
    }
}
