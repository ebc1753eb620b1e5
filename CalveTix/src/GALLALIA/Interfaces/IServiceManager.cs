/*
 * Declares the asynchronous contract for the app's server-side work: authorisation and tokens,
 * reference data such as wards, clinicians and specialties, paged patient lists, watch lists,
 * to-do items, test requests and results with sign-off, settings, auditing and documents. Every
 * member returns a Task except SetAuthorisationHeader and GetEnvironment, so callers await nearly
 * all results. The patient-list queries share one shape: a filter code, or a list of codes, plus a
 * page number, returning a PagedPatientList.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;
using CalveTix.Models.Tests;

namespace CalveTix.GALLALIA.Interfaces
{
    /// <summary>
    /// Consumers depend only on this interface, so a replacement implementation must match every
    /// signature, including the optional parameter defaults declared here.
    /// </summary>
    public interface IServiceManager
    {
        /// <summary>
        /// Yields the interface type itself inside a Task, so a caller can obtain an instance
        /// asynchronously and then make the remaining calls on it.
        /// </summary>
        Task<IServiceManager> GetInstance();

        /// <summary>
        /// Takes no arguments and returns nothing, so whatever header it sets comes from the
        /// implementing object's own state, not from the caller.
        /// </summary>
        void SetAuthorisationHeader();

        string GetEnvironment();

        Task<int> GetScreenTimeout();
        Task<int> GetMaximumMultiSelect();
        Task<bool> UpdateAzureTokenAsync(string oldAzureToken);
        Task<Patient> GetPatientAsync(string domain, string patientId);
        Task<List<Patient>> SearchForPatientAsync(string domain, string patientId);
        Task<List<PatientSimple>> SearchForPatientSimpleAsync(string domain, string patientId);
        Task<AuthorisationResult> AuthoriseUserAsync();
        Task<bool> UpdateNotificationTokenAsync();
        Task<string> GetUserAlertAsync();
        /// <summary>
        /// The flag defaults to false, so a call that omits it passes false;
        /// GetPASEntitiesFreshAsync is a separate parameterless member returning the same type.
        /// </summary>
        Task<PASEntities> GetPASEntitiesAsync(bool clearLocalCache = false);
        Task<PASEntities> GetPASEntitiesFreshAsync();
        Task<List<Ward>> GetWardsAsync(string hospitalCode);
        /// <summary>
        /// Each list query comes in single-code and List&lt;string&gt; overloads, and the SimpleAll
        /// forms add a noPages count after the page number, e.g.
        /// GetPatientsByClinicianSimpleAllAsync("C1", 1, 3).
        /// </summary>
        Task<PagedPatientList> GetPatientsByClinicianAsync(string clinicianCode, int page);
        Task<PagedPatientList> GetPatientsByClinicianSimpleAsync(string clinicianCode, int page);
        Task<PagedPatientList> GetPatientsByClinicianSimpleAllAsync(string clinicianCode, int page, int noPages);
        Task<PagedPatientList> GetPatientsByClinicianAsync(List<string> clinicianCodes, int page);
        Task<PagedPatientList> GetPatientsByClinicianSimpleAsync(List<string> clinicianCodes, int page);
        Task<PagedPatientList> GetPatientsByClinicianSimpleAllAsync(List<string> clinicianCodes, int page, int noPages);
        Task<List<Clinician>> GetCliniciansAsync();
        Task<List<Specialty>> GetSpecialtiesAsync();
        /// <summary>
        /// Ward queries follow the clinician pattern, but here the SimpleAll overload is declared
        /// before the Simple one; overload resolution depends only on the parameter types, not on
        /// declaration order.
        /// </summary>
        Task<PagedPatientList> GetPatientsByWardAsync(string wardCode, int page);
        Task<PagedPatientList> GetPatientsByWardSimpleAllAsync(string wardCode, int page, int noPages);
        Task<PagedPatientList> GetPatientsByWardSimpleAsync(string wardCode, int page);
        Task<PagedPatientList> GetPatientsByWardAsync(List<string> wardCodes, int page);
        Task<PagedPatientList> GetPatientsByWardSimpleAsync(List<string> wardCodes, int page);
        Task<PagedPatientList> GetPatientsByWardSimpleAllAsync(List<string> wardCodes, int page, int noPages);
        Task<PagedPatientList> GetPatientsBySpecialtyAsync(string specialtyCode, int page);
        Task<PagedPatientList> GetPatientsBySpecialtySimpleAsync(string specialtyCode, int page);
        Task<PagedPatientList> GetPatientsBySpecialtySimpleAllAsync(string specialtyCode, int page, int noPages);
        Task<PagedPatientList> GetPatientsBySpecialtyAsync(List<string> specialtyCodes, int page);
        Task<PagedPatientList> GetPatientsBySpecialtySimpleAsync(List<string> specialtyCodes, int page);
        Task<PagedPatientList> GetPatientsBySpecialtySimpleAllAsync(List<string> specialtyCodes, int page, int noPages);
        Task<bool> ValidateAuthorisationAsync(Guid authorisationId);
        /// <summary>
        /// Accepts any IEnumerable of report id strings and yields an int rather than the bool most
        /// update members return.
        /// </summary>
        Task<int> AcknowledgeNotificationsAsync(IEnumerable<string> reportIds);
        Task<bool> AddPatientInformationAsync(Patient patient, string text);
        Task<List<PatientInformation>> GetPatientInformationHistoryByPatientAsync(Patient patient);
        Task<int> GetReferralsAwaitingPrioritisationCountAsync();
        Task<int> GetDALsAwaitingSignOffCountAsync();
        Task<int> GetResultsAwaitingSingOffCountAsync();
        Task<int> GetWatchListCountAsync();
        Task<int> GetWatchListTestResultCountAsync();
        /// <summary>
        /// Differs from GetWatchListTestResultCountAsync only by the int issuingAuthority filter.
        /// </summary>
        Task<int> GetWatchListTestResultCountbyIssAuthAsync(int issuingAuthority);
        Task<int> GetWatchListOverDueToDoCountAsync();
        Task<List<PickerItem>> GetWatchListUsersAsync();
        Task<PagedPatientList> GetWatchListPatientsAsync(int page);
        /// <summary>
        /// The page number comes before the userId here, the reverse of the code-then-page order
        /// used by the clinician, ward and specialty queries.
        /// </summary>
        Task<PagedPatientList> GetWatchListPatientsByUsedIdAsync(int page, string userId);
        Task<PagedPatientList> GetWatchListPatientsByUsedIdSimpleAsync(int page, string userId);
        Task<PagedPatientList> GetWatchListPatientsByUsedIdSimpleAllAsync(int page, string userId, int noPages);
        Task<bool> AddPatientToWatchListAsync(Patient patient);
        Task<bool> RemovePatientFromWatchListAsync(string domain, string patientId);
        Task<bool> UpdatePatientOnWatchListAsync(Patient patient);
        Task<bool> IsPatientOnWatchListAsync(string domain, string patientId);
        Task<List<ToDoCategory>> GetToDoCategories();
        Task<ToDoItem> SaveToDoItemAsync(ToDoItem toDoItem);
        Task<List<ToDoItem>> GetToDoItemsByPatientAsync(Patient patient);
        Task<List<NotificationDetail>> GetNotificationsByPatientAsync(Patient patient);
        Task<bool> TransferPatientAsync(Patient patient, TransferData transferData);
        Task<bool> RefreshPatientAdmissionDetailsAsync(Patient patient);
        Task<bool> AuditUserScreenshotAsync(ScreenshotAudit screenshotAudit);
        Task<bool> AuditUserScreenshotsAsync(IEnumerable<ScreenshotAudit> screenshotAudits);
        Task<bool> UpdateErrorLogsAsync(IEnumerable<ErrorLog> errorLogs);
        Task<bool> LogOutAsync();
        Task<bool> AuditResultSummaryViewedAsync(Patient patient);
        Task<List<ReferenceData>> GetReferenceDataAsync(string type);
        Task<RequestResultResponse> GetRequestResultItemsByPatientAsync(Patient patient);
        Task<RequestResultResponse> GetRequestResultItemsByPatientSimpleAsync(Patient patient);
        Task<TestRequest> GetRequestAsync(RequestResultItem requestResultItem);
        Task<TestRadiologyRequest> GetRequestRadAsync(RequestResultItem requestResultItem);
        Task<TestResult> GetResultAsync(string reportID);
        /// <summary>
        /// All five parameters are strings, so swapping two arguments still compiles; callers must
        /// keep the order specimenNumber, site, department, orgCode, reportID.
        /// </summary>
        Task<TestResult> GetResultBySpecimenNumberAsync(string specimenNumber, string site, string department, string orgCode, string reportID);
        /// <summary>
        /// The parameter order here is specNumber, orgId, site, department, unlike
        /// GetResultBySpecimenNumberAsync, where site and department come before the organisation
        /// code.
        /// </summary>
        Task<string> GetPublisherNameAsync(string specNumber, string orgId, string site, string department);
        Task<List<UnsignedNotification>> GetResultsAwaitingSingOffByGMCAsync(string gmcCode);
        Task<List<UnsignedNotification>> GetResultsAwaitingSingOffByUserAsync();
        Task<List<UnsignedNotification>> GetResultsAwaitingSingOffByTeamAsync();
        /// <summary>
        /// Besides the two identifiers, the sign-off carries a bool for whether action was taken
        /// and free-text additional information.
        /// </summary>
        Task<bool> SignOffTestReport(string reportID, string specimenNumber, bool actionTaken, string additionalInformation);
        /// <summary>
        /// enableCache defaults to true, so a call without arguments passes true.
        /// </summary>
        Task<UserSettings> GetUserSettingsAsync(bool enableCache = true);
        Task<bool> SaveUserSettingsAsync(UserSettings settings);
        Task<bool> SaveNotificationSettingsAsync(NotificationSettings notificationSettings);
        Task<NotificationSettings> GetNotificationSettingsAsync();
        Task<MessageOfTheDayItem> GetMessageOfTheDayAsync();
        /// <summary>
        /// The operating system is passed as an int, so callers and implementations must agree on
        /// the numbering.
        /// </summary>
        Task<VersionCheckItem> GetVersionCheckAsync(int os);
        Task<string> GetPDFLinkAsync(string path);
        /// <summary>
        /// Takes a url string and returns the raw bytes, while GetPDFLinkAsync takes a path and
        /// returns a string.
        /// </summary>
        Task<byte[]> GetPDFBytesAsync(string url);
        Task<List<HealthBoard>> GetUserHealthBoardsAsync();
        Task<List<Patient>> SearchEMPIByNHSNumber(string nhsNumber);
        Task<List<Patient>> SearchEMPIBySearchCriteria(EMPISearchCriteria searchCriteria);
        Task<NotificationTimeSetting> GetTimeSetting();
        Task<bool> SaveTimeSetting(NotificationTimeSetting timeSetting);
        Task<List<DocumentDetail>> GetDocuments(string patientId, string domain);
        /// <summary>
        /// The user is identified by an explicit userId argument here, while most other members
        /// take no user argument.
        /// </summary>
        Task<bool> SaveUserPatientHistory(string userId, Patient patient);
        Task<List<UserPatientAccessHistory>> GetUserPatientHistory(string userId);
    }
}
