/*
 * Wraps the service client MobileServices_2_2 in one shared ServiceManager, which the app reaches
 * through IServiceManager. Most public methods follow the same pattern: build fresh
 * AuthorisationRequirements with CreateAuthorisationRequirements, await the matching ...AsyncTask
 * call, and convert the service result into the app's model types with a To... extension. If an
 * exception is thrown, they display and log it and return a neutral value such as null, false, 0
 * or an empty object. GetInstance is the entry point: it re-authenticates when the held
 * authorisation has expired and refreshes the Azure token in _azureToken, which AuthoriseUserAsync
 * and UpdateErrorLogsAsync send directly. The shared instance also caches screen timeout, maximum
 * multi-select, PAS entities, reference data and user settings. Several "All" methods join
 * consecutive result pages into one list.
 */
using Plugin.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using CalveTix.Droid.AppService;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;
using Xamarin.Essentials;
using Clinician = CalveTix.Models.Clinician;
using Hospital = CalveTix.Models.Hospital;
using PatientInformation = CalveTix.Models.PatientInformation;
using Specialty = CalveTix.Models.Specialty;
using ToDoCategory = CalveTix.Models.ToDoCategory;
using ToDoItem = CalveTix.Models.ToDoItem;
using Ward = CalveTix.Models.Ward;
using RequestResultItemSimple = CalveTix.Models.CustomModels.RequestResultItemSimple;
using MatchPatientSimple = CalveTix.Models.CustomModels.MatchPatientSimple;
using AuthorisationResult = CalveTix.Models.AuthorisationResult;
using DocumentDetail = CalveTix.Models.DocumentDetail;
using EMPISearchCriteria = CalveTix.Models.EMPISearchCriteria;
using NotificationDetail = CalveTix.Models.NotificationDetail;
using NotificationTimeSetting = CalveTix.Models.NotificationTimeSetting;
using PASEntities = CalveTix.Models.PASEntities;
using PagedPatientList = CalveTix.Models.PagedPatientList;
using Patient = CalveTix.Models.Patient;
using PickerItem = CalveTix.Models.PickerItem;
using ReferenceData = CalveTix.Models.ReferenceData;
using UserPatientAccessHistory = CalveTix.Models.UserPatientAccessHistory;
using PatientSimple = CalveTix.Models.CustomModels.PatientSimple;
using ErrorLog = CalveTix.Models.PhoneDatabase.ErrorLog;
using HealthBoard = CalveTix.Models.PhoneDatabase.HealthBoard;
using ScreenshotAudit = CalveTix.Models.PhoneDatabase.ScreenshotAudit;
using RequestResultResponse = CalveTix.Models.Tests.RequestResultResponse;
using TestResult = CalveTix.Models.Tests.TestResult;
using CalveTix.GALLALIA.Enums;
namespace CalveTix.Droid.DataAccess
{
    /// <summary>
    /// Singleton. The constructor is private and only ever runs for the static Instance field, so
    /// every caller shares one service client, one Azure token and one set of caches for the life
    /// of the process.
    /// </summary>
    public class ServiceManager : IServiceManager
    {
        /// <summary>
        /// The one instance of the class, created by the static field initializer before the class
        /// is first used. GetInstance hands it out, and SetAuthorisationHeader writes to it
        /// directly.
        /// </summary>
        private static readonly ServiceManager Instance = new ServiceManager();
        /// <summary>
        /// The service proxy used by every remote call in this class. Its URL is fixed in the
        /// constructor, and SetAuthorisationHeader replaces its AuthorisationHeader.
        /// </summary>
        private readonly MobileServices_2_2 _appServiceClient;
        /// <summary>
        /// In-memory copy of the Azure token from secure storage. GetInstance and
        /// SetAuthorisationHeader set it. AuthoriseUserAsync sends it directly, and
        /// UpdateErrorLogsAsync sends it while the user is not logged in.
        /// </summary>
        private string _azureToken;
        /// <summary>
        /// Cached PAS entities, where null means not yet fetched. Only GetPASEntitiesAsync and
        /// GetPASEntitiesFreshAsync assign it. Readers get a new PASEntities built from it rather
        /// than this object.
        /// </summary>
        private PASEntities _cachedPASEntities;
        /// <summary>
        /// Reference data cached by the first successful GetReferenceDataAsync call. Nothing in
        /// this class clears it once it is set.
        /// </summary>
        private List<ReferenceData> _cachedReferenceData;
        /// <summary>
        /// -1 marks "not fetched yet". Any other value, including 0, counts as cached. A failed
        /// fetch leaves it at -1, so the next call tries again.
        /// </summary>
        private int _cachedMaximumMultiSelect = -1;
        /// <summary>
        /// Same -1 convention as _cachedMaximumMultiSelect, filled by GetScreenTimeout.
        /// </summary>
        private int _cachedScreenTimeout = -1;
        /// <summary>
        /// Cached user settings, where null means not cached. It is filled by GetUserSettingsAsync
        /// and overwritten by SaveUserSettingsAsync before that method contacts the server.
        /// </summary>
        private UserSettings _cachedUserSettings;

        /// <summary>
        ///     Create new ServiceManager
        /// </summary>
        private ServiceManager()
        {
            // The endpoint URL set here is the one GetEnvironment reports. PreAuthenticate is
            // switched on for every request this client makes.
            _appServiceClient = new MobileServices_2_2 { PreAuthenticate = true, Url = ServiceEndpointConstants.FullURL };
        }

        /// <summary>
        /// Explicit interface member that forwards to the static GetInstance. Obtaining the manager
        /// through an existing IServiceManager therefore still runs the expiry check and may
        /// re-authenticate.
        /// </summary>
        Task<IServiceManager> IServiceManager.GetInstance()
        {
            return GetInstance();
        }

        /// <summary>
        /// Retrieves the headers and azure token from secure storage, sets the AuthorisationHeader on the appserviceclient, and keeps the azure token locally for use
        /// Used on re-login to set the appropriate authorisation headers from newly authenticated server to final(ish) server
        /// </summary>
        public void SetAuthorisationHeader()
        {
            // Both secure-storage reads block on the task's Result, so this method finishes
            // synchronously. A key that was never stored gives null, which is then used as the
            // header or token.
            _appServiceClient.AuthorisationHeader = SecureStorage.GetAsync(SecureStorageConstants.AuthorisationHeader).Result;
            // Instance and this refer to the same object, because the private constructor is only
            // called to create Instance.
            Instance._azureToken = SecureStorage.GetAsync(SecureStorageConstants.AzureToken).Result;
        }

        public string GetEnvironment()
        {
            // Returns the configured service URL as is, not a separate environment name.
            return _appServiceClient.Url;
        }

        public async Task<int> GetScreenTimeout()
        {
            try
            {
                // Only the first successful call reaches the server. Nothing in this class resets
                // the cache, so later calls return the stored value. A server answer of -1 would
                // not be cached and would be fetched again on every call.
                if (_cachedScreenTimeout == -1)
                {
                    _cachedScreenTimeout = (await _appServiceClient.GetScreenTimeoutAsyncTask(CreateAuthorisationRequirements())).Result;
                }
                // Runs on every successful path, including cache hits; its return value is not
                // used here.
                LoginHelper.SetAuthorisationRequirements();
                return _cachedScreenTimeout;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // 0 is returned on failure but not stored, so _cachedScreenTimeout stays at -1 and
                // the next call retries the server.
                return 0;
            }
        }

        public async Task<int> GetMaximumMultiSelect()
        {
            try
            {
                if (_cachedMaximumMultiSelect == -1)
                {
                    // Same caching as GetScreenTimeout, but without the extra LoginHelper call. A
                    // failed fetch returns 0 and leaves the cache at -1.
                    _cachedMaximumMultiSelect = (await _appServiceClient.GetMaximumMultiSelectAsyncTask(CreateAuthorisationRequirements())).Result;
                }
                
                return _cachedMaximumMultiSelect;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<bool> UpdateAzureTokenAsync(string oldAzureToken)
        {
            try
            {
                //new token generating method means we need to update the old token that has been validated against on the ip gateway to the new token
                AuthorisationRequirements authorisationRequirements = CreateAuthorisationRequirements();
                // Example: fresh requirements carry the new token B. The requirements object is
                // sent carrying the old token A, while B travels as the separate argument, so the
                // server can match A and replace it with B.
                string newAzureToken = authorisationRequirements.AzureToken;
                authorisationRequirements.AzureToken = oldAzureToken;
                return (await _appServiceClient.UpdateAzureTokenAsyncTask(authorisationRequirements, newAzureToken)).Result;
            }
            catch (System.Exception ex)
            {
                CalveTix.GALLALIA.Helpers.ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<Patient> GetPatientAsync(string domain, string patientId)
        {
            try
            {
                // Patients are looked up by domain and patient ID. On any failure the error is
                // displayed and logged and null is returned, so callers must check for null.
                return (await _appServiceClient.GetPatientAsyncTask(domain, patientId, CreateAuthorisationRequirements())).Result.ToAppPatient();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<Patient>> SearchForPatientAsync(string domain, string patientId)
        {
            try
            {
                // Returns every matching patient as full app Patient objects, converted from the
                // service list with ToAppPatients.
                return (await _appServiceClient.SearchForPatientAsyncTask(domain, patientId, CreateAuthorisationRequirements())).Result.ToAppPatients();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<PatientSimple>> SearchForPatientSimpleAsync(string domain, string patientId)
        {
            try
            {
                // Same search as SearchForPatientAsync, but it calls the lighter simple endpoint
                // and converts the results to PatientSimple items.
                return (await _appServiceClient.SearchForPatientSimpleAsyncTask(domain, patientId, CreateAuthorisationRequirements())).Result.ToAppPatientsSimple();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<AuthorisationResult> AuthoriseUserAsync()
        {
            try
            {
                // May be null if no push notification token has been stored yet. It is passed to
                // the server as is.
                var notificationToken = await SecureStorage.GetAsync(SecureStorageConstants.NotificationToken);

                // Device audit data; ValidateAuthorisationAsync builds the same data. Resolution
                // is width then height as reported, so 1080 and 2400 become "1080 x 2400". Density
                // uses the invariant culture, so 2.75 is always written "2.75" and never "2,75" on
                // comma-decimal locales.
                var auditData = new AuthorisationAuditData
                {
                    IPAddress = GetDeviceIPAddress(),
                    OperatingSystem = AppService.OperatingSystem.Android,
                    AppVersionNumber = App.OSHelper.GetVersion(),
                    OSVersion = App.OSHelper.GetOSVersion(),
                    NetworkType = GetNetworkType(),
                    Manufacturer = DeviceInfo.Manufacturer,
                    Model = DeviceInfo.Model,
                    ScreenResolution = DeviceDisplay.MainDisplayInfo.Width + " x " + DeviceDisplay.MainDisplayInfo.Height,
                    ScreenDensity = DeviceDisplay.MainDisplayInfo.Density.ToString(System.Globalization.CultureInfo.InvariantCulture),
                };
                // Does not use CreateAuthorisationRequirements. It sends the raw _azureToken and
                // the signed-in email. If App.Authorisation is null, the property access throws
                // and the catch returns null.
                return (await _appServiceClient.AuthoriseUserAsyncTask(Instance._azureToken, App.Authorisation.Email, auditData, notificationToken)).Result.ToAppAuthorisationResult();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<bool> UpdateNotificationTokenAsync()
        {
            try
            {
                // Reads the stored push token each time, so a token refreshed since login is
                // picked up. A missing token is sent as null.
                var notificationToken = await SecureStorage.GetAsync(SecureStorageConstants.NotificationToken);
                return (await _appServiceClient.UpdateNotificationTokenAsyncTask(notificationToken, CreateAuthorisationRequirements())).Result;
            }
            catch (System.Exception ex)
            {
                CalveTix.GALLALIA.Helpers.ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<string> GetUserAlertAsync()
        {
            try
            {
                // Returns the server's alert text unchanged, or null when the call fails.
                return (await _appServiceClient.GetUserAlertAsyncTask(CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PASEntities> GetPASEntitiesAsync(bool clearLocalCache = false)
        {
            // Dropping the cache first forces the server fetch below.
            if (clearLocalCache)
            {
                _cachedPASEntities = null;
            }
            // If PASEntities are cached then return them from the local cache
            try
            {
                // A cache whose Hospitals list is empty counts as not cached, so an empty server
                // answer is fetched again on every call. If Hospitals itself is null, the access
                // throws and the method returns null.
                if (_cachedPASEntities != null && _cachedPASEntities.Hospitals.Count > 0)
                {
                    // Callers get a new PASEntities built from the cache, never the cached
                    // instance itself.
                    return new PASEntities(_cachedPASEntities);
                }
                // Otherwise get them from the server
                _cachedPASEntities = (await _appServiceClient.GetPASEntitiesAsyncTask(CreateAuthorisationRequirements())).Result.ToAppPASEntities();
                // The cache is assigned only after the server call and conversion succeed.
                return new PASEntities(_cachedPASEntities);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // On failure the cache keeps its previous value, which is null if clearLocalCache
                // was set.
                return null;
            }
        }

        public async Task<PASEntities> GetPASEntitiesFreshAsync()
        {
            try
            {
                // Uses the separate fresh endpoint and always replaces the cache, whatever it
                // held, so later GetPASEntitiesAsync calls see this result.
                _cachedPASEntities = (await _appServiceClient.GetPASEntitiesFreshAsyncTask(CreateAuthorisationRequirements())).Result.ToAppPASEntities();
                return new PASEntities(_cachedPASEntities);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<Ward>> GetWardsAsync(string hospitalCode)
        {
            // Reads through the PAS cache, so this may trigger a server fetch on first use.
            List<Hospital> hospitals = (await GetPASEntitiesAsync()).Hospitals;
            // SingleOrDefault returns null when no hospital has the code and throws if two
            // hospitals share it. Hospital codes are therefore expected to be unique.
            var selectedHospital = hospitals.SingleOrDefault(x => x.Code == hospitalCode);

            var wards = new List<Ward>();
            if (selectedHospital != null)
            {
                // Returns the matched hospital's own Wards list, not a new list.
                wards = selectedHospital.Wards;
            }
            else
            {
                // An unknown or null code falls back to every ward of every hospital, in hospital
                // order. Example: hospitals with 3 and 2 wards and a code matching neither give 5
                // wards.
                foreach (Hospital hospital in hospitals)
                {
                    wards.AddRange(hospital.Wards);
                }
            }
            
            return wards;
        }

        public async Task<List<Specialty>> GetSpecialtiesAsync()
        {
            // Specialties come from the shared PAS cache. The server is contacted only when that
            // cache is empty.
            return (await GetPASEntitiesAsync()).Specialties;
        }

        public async Task<PagedPatientList> GetPatientsByClinicianAsync(string clinicianCode, int page)
        {
            try
            {
                // page is passed straight through as the server's page index. The result carries
                // that page's patients and its MoreAvailable flag.
                return (await _appServiceClient.GetPatientsByClinicianAsyncTask(clinicianCode, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByClinicianSimpleAsync(string clinicianCode, int page)
        {
            try
            {
                // Same query as GetPatientsByClinicianAsync, but it uses the simple endpoint,
                // whose patients the "All" methods read from PatientsSimple.
                return (await _appServiceClient.GetPatientsByClinicianSimpleAsyncTask(clinicianCode, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByClinicianSimpleAllAsync(string clinicianCode, int page, int noPages)
        {
            try
            {
                // Placeholder that is replaced on the first pass by page 0's converted result.
                var patientsByUserSimple = new PagedPatientList();
                int pageCount = 0;
                // pageCount runs from 0 to noPages inclusive, making noPages + 1 requests. noPages
                // = 2 fetches pages 0, 1 and 2. A negative noPages makes no request and returns
                // the empty placeholder.
                while (pageCount <= noPages)
                {
                    GetPatientsByClinicianSimpleCompletedEventArgs response = await _appServiceClient.GetPatientsByClinicianSimpleAsyncTask(clinicianCode, pageCount, CreateAuthorisationRequirements());
                    // On the first pass this value is lost when page 0's object replaces the
                    // placeholder. On later passes it stores that page's flag, so the result ends
                    // with the last fetched page's MoreAvailable.
                    patientsByUserSimple.MoreAvailable = response.Result.MoreAvailable;
                    if (pageCount == 0)
                    {
                        // Page 0's converted object becomes the result, so its TotalCount and
                        // other fields are the ones returned.
                        patientsByUserSimple = response.Result.ToAppPagedPatientList();
                    }
                    else
                    {
                        // Later pages contribute only their PatientsSimple entries, appended in
                        // page order.
                        patientsByUserSimple.PatientsSimple.AddRange(response.Result.ToAppPagedPatientList().PatientsSimple);
                    }
                    pageCount++;
                }

                return patientsByUserSimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // A failure on any page returns null, dropping the pages already fetched.
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByClinicianAsync(List<string> clinicianCodes, int page)
        {
            try
            {
                // Multiple clinician codes go to the server in one request through the multiple
                // endpoint, paged the same way as the single-code version.
                return (await _appServiceClient.GetPatientsByClinicianMultipleAsyncTask(clinicianCodes, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByClinicianSimpleAsync(List<string> clinicianCodes, int page)
        {
            try
            {
                // Simple variant of the multiple-clinician query, used page by page by the list
                // overload of GetPatientsByClinicianSimpleAllAsync.
                return (await _appServiceClient.GetPatientsByClinicianMultipleSimpleAsyncTask(clinicianCodes, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByClinicianSimpleAllAsync(List<string> clinicianCodes, int page, int noPages)
        {
            try
            {
                var patientsByUserSimple = new PagedPatientList();
                int pageCount = 0;
                while (pageCount <= noPages)
                {
                    // Same joining as the single-clinician version, except each pass calls the
                    // multiple-clinician simple endpoint with the whole code list.
                    GetPatientsByClinicianMultipleSimpleCompletedEventArgs response = await _appServiceClient.GetPatientsByClinicianMultipleSimpleAsyncTask(clinicianCodes, pageCount, CreateAuthorisationRequirements());
                    patientsByUserSimple.MoreAvailable = response.Result.MoreAvailable;
                    
                    if (pageCount == 0)
                    {
                        // As in the single-code version, page 0's object becomes the result and
                        // later pages only append patients.
                        patientsByUserSimple = response.Result.ToAppPagedPatientList();
                    }
                    else
                    {
                        patientsByUserSimple.PatientsSimple.AddRange(response.Result.ToAppPagedPatientList().PatientsSimple);
                    }
                    
                    pageCount++;
                }

                return patientsByUserSimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // Returns null on failure, like the single-clinician version.
                return null;
            }
        }

        public async Task<List<Clinician>> GetCliniciansAsync()
        {
            try
            {
                // Clinicians are derived from the cached PAS specialties, with no dedicated server
                // call. A null PAS result throws here and is caught below.
                List<Specialty> specialties = (await GetPASEntitiesAsync()).Specialties;
                // Clinicians are flattened across specialties and de-duplicated by Code, keeping
                // the first occurrence in specialty order. Example: clinician C1 listed under
                // specialties A and B appears once, taken from A.
                List<Clinician> clinicians = specialties.SelectMany(x => x.Clinicians).GroupBy(gr => gr.Code).Select(s => s.FirstOrDefault()).ToList();
                
                return clinicians;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByWardAsync(string wardCode, int page)
        {
            try
            {
                // Ward query by a single code; page is the server's page index.
                return (await _appServiceClient.GetPatientsByWardAsyncTask(wardCode, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByWardSimpleAsync(string wardCode, int page)
        {
            try
            {
                // Simple variant of the ward query, also used page by page by
                // GetPatientsByWardSimpleAllAsync.
                return (await _appServiceClient.GetPatientsByWardSimpleAsyncTask(wardCode, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByWardSimpleAllAsync(string wardCode, int page, int noPages)
        {
            try
            {
                var patientsByWardSimple = new PagedPatientList();
                int pageCount = 0;
                // Runs noPages + 1 times, for pages 0 to noPages, as in the clinician version.
                while (pageCount <= noPages)
                {
                    // Goes through the wrapper above, which returns null on failure. Reading
                    // MoreAvailable from null then throws, so this catch returns an empty list
                    // instead of the pages already fetched.
                    PagedPatientList patientsByWard = await GetPatientsByWardSimpleAsync(wardCode, pageCount);
                    patientsByWardSimple.MoreAvailable = patientsByWard.MoreAvailable;
                    var visible = patientsByWard.PatientsSimple;
                    if (pageCount == 0)
                    {
                        // Page 0's object becomes the result; later pages only append their
                        // PatientsSimple entries.
                        patientsByWardSimple = patientsByWard;
                    }
                    else
                    {
                        patientsByWardSimple.PatientsSimple.AddRange(visible);
                    }
                    pageCount++;
                }

                return patientsByWardSimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // Unlike the clinician and specialty "All" methods, failure here yields an empty
                // PagedPatientList rather than null.
                return new PagedPatientList();
            }
        }

        public async Task<PagedPatientList> GetPatientsByWardAsync(List<string> wardCodes, int page)
        {
            try
            {
                // All ward codes are sent in one request to the multiple-ward endpoint.
                return (await _appServiceClient.GetPatientsByWardMultipleAsyncTask(wardCodes, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByWardSimpleAsync(List<string> wardCodes, int page)
        {
            try
            {
                // Simple variant for several wards, paged by the server.
                return (await _appServiceClient.GetPatientsByWardMultipleSimpleAsyncTask(wardCodes, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsByWardSimpleAllAsync(List<string> wardCodes, int page, int noPages)
        {
            try
            {
                var patientsByWardSimple = new PagedPatientList();
                int pageCount = 0;
                while (pageCount <= noPages)
                {
                    // Calls the multiple-ward simple endpoint directly rather than through the
                    // wrapper above.
                    GetPatientsByWardMultipleSimpleCompletedEventArgs response = await _appServiceClient.GetPatientsByWardMultipleSimpleAsyncTask(wardCodes, pageCount, CreateAuthorisationRequirements());
                    patientsByWardSimple.MoreAvailable = response.Result.MoreAvailable;
                    var patientsByWard = response.Result.ToAppPagedPatientList();
                    // TotalCount and MoreAvailable are overwritten on every pass, so both end with
                    // the last page's values. No other field of the page results is carried over
                    // into the returned object.
                    patientsByWardSimple.TotalCount = patientsByWard.TotalCount;
                    if (pageCount == 0)
                    {
                        // The result keeps its own object but adopts page 0's patient list, so
                        // later AddRange calls grow that same list.
                        patientsByWardSimple.PatientsSimple = patientsByWard.PatientsSimple;
                    }
                    else
                    {
                        patientsByWardSimple.PatientsSimple.AddRange(patientsByWard.PatientsSimple);
                    }
                    pageCount++;
                }

                return patientsByWardSimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // Failure gives an empty PagedPatientList, matching the single-ward version.
                return new PagedPatientList();
            }
        }

        public async Task<PagedPatientList> GetPatientsBySpecialtyAsync(string specialtyCode, int page)
        {
            try
            {
                // Specialty query by a single code; page is the server's page index.
                return (await _appServiceClient.GetPatientsBySpecialtyAsyncTask(specialtyCode, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsBySpecialtySimpleAsync(string specialtyCode, int page)
        {
            try
            {
                // Simple variant of the specialty query.
                return (await _appServiceClient.GetPatientsBySpecialtySimpleAsyncTask(specialtyCode, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsBySpecialtySimpleAllAsync(string specialtyCode, int page, int noPages)
        {
            try
            {
                var patientsBySpecialtySimple = new PagedPatientList();
                int pageCount = 0;
                // noPages + 1 requests for pages 0 to noPages. Page 0's object becomes the result,
                // and MoreAvailable ends as the last page's flag.
                while (pageCount <= noPages)
                {
                    GetPatientsBySpecialtySimpleCompletedEventArgs response = await _appServiceClient.GetPatientsBySpecialtySimpleAsyncTask(specialtyCode, pageCount, CreateAuthorisationRequirements());
                    patientsBySpecialtySimple.MoreAvailable = response.Result.MoreAvailable;
                    if (pageCount == 0)
                    {
                        patientsBySpecialtySimple = response.Result.ToAppPagedPatientList();
                    }
                    else
                    {
                        patientsBySpecialtySimple.PatientsSimple.AddRange(response.Result.ToAppPagedPatientList().PatientsSimple);
                    }
                    pageCount++;
                }

                return patientsBySpecialtySimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // Returns null on failure, dropping any pages already fetched.
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsBySpecialtyAsync(List<string> specialtyCodes, int page)
        {
            try
            {
                // All specialty codes go to the server in one request to the multiple endpoint.
                return (await _appServiceClient.GetPatientsBySpecialtyMultipleAsyncTask(specialtyCodes, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsBySpecialtySimpleAsync(List<string> specialtyCodes, int page)
        {
            try
            {
                // Simple variant for several specialties; the service method name puts Simple
                // before Multiple.
                return (await _appServiceClient.GetPatientsBySpecialtySimpleMultipleAsyncTask(specialtyCodes, page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetPatientsBySpecialtySimpleAllAsync(List<string> specialtyCodes, int page, int noPages)
        {
            try
            {
                var patientsBySpecialtySimple = new PagedPatientList();
                int pageCount = 0;
                while (pageCount <= noPages)
                {
                    // Same joining as the single-specialty version, calling the multiple specialty
                    // simple endpoint on each pass.
                    GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs response = await _appServiceClient.GetPatientsBySpecialtySimpleMultipleAsyncTask(specialtyCodes, pageCount, CreateAuthorisationRequirements());
                    patientsBySpecialtySimple.MoreAvailable = response.Result.MoreAvailable;
                    if (pageCount == 0)
                    {
                        patientsBySpecialtySimple = response.Result.ToAppPagedPatientList();
                    }
                    else
                    {
                        patientsBySpecialtySimple.PatientsSimple.AddRange(response.Result.ToAppPagedPatientList().PatientsSimple);
                    }
                    pageCount++;
                }

                return patientsBySpecialtySimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // Returns null on failure.
                return null;
            }
        }

        public async Task<bool> ValidateAuthorisationAsync(Guid authorisationId)
        {
            // Same audit payload as AuthoriseUserAsync. This method has no try/catch, so
            // exceptions, including service failures, reach the caller.
            var authorisationData = new AuthorisationAuditData
            {
                IPAddress = GetDeviceIPAddress(),
                OperatingSystem = AppService.OperatingSystem.Android,
                AppVersionNumber = App.OSHelper.GetVersion(),
                OSVersion = App.OSHelper.GetOSVersion(),
                NetworkType = GetNetworkType(),
                Manufacturer = DeviceInfo.Manufacturer,
                Model = DeviceInfo.Model,
                ScreenResolution = DeviceDisplay.MainDisplayInfo.Width + " x " + DeviceDisplay.MainDisplayInfo.Height,
                ScreenDensity = DeviceDisplay.MainDisplayInfo.Density.ToString(System.Globalization.CultureInfo.InvariantCulture),
            };
            // Returns the server's verdict on the authorisation together with the audit data just
            // built.
            return (await _appServiceClient.ValidateAuthorisationAsyncTask(authorisationData, CreateAuthorisationRequirements())).Result;
        }

        private AuthorisationRequirements CreateAuthorisationRequirements()
        {
            // Takes the current login credentials from LoginHelper and copies the ID, token and
            // issuing authority into the service's own requirements type. A new object is built on
            // every call, so callers such as UpdateAzureTokenAsync can change fields without
            // affecting later requests.
            CalveTix.Models.Login.AuthorisationRequirements credentials = LoginHelper.SetAuthorisationRequirements();
            return new AuthorisationRequirements
            {
                AuthorisationId = credentials.AuthorisationId, 
                AzureToken = credentials.AzureToken, 
                IssuingAuthority = credentials.IssuingAuthority
            };
        }

        private static string GetDeviceIPAddress()
        {
            //Get device IPv4 address
            var IpAddress = "";
            // Scans every network interface but only considers Wi-Fi and Ethernet ones, so
            // addresses on other interface types are never reported.
            foreach (NetworkInterface ntwrkIntfc in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ntwrkIntfc.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || ntwrkIntfc.NetworkInterfaceType == NetworkInterfaceType.Ethernet) //Check if interface type is WIFI or Ethernet
                {
                    foreach (UnicastIPAddressInformation ip in ntwrkIntfc.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) //Check for IPv4 address
                        {
                            // Each IPv4 match overwrites the previous one, so the last one found
                            // wins. With no match the result stays the empty string.
                            IpAddress = ip.Address.ToString();
                        }
                    }
                }
            }

            return IpAddress;
        }

        /// <summary>
        /// Reports "Wifi" if any active connection profile is Wi-Fi. Everything else, including
        /// Ethernet only or no connection at all, is reported as "Mobile Network".
        /// </summary>
        private static string GetNetworkType()
        {
            //Get device network connection information
            return Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) ? "Wifi" : "Mobile Network";
        }

        public async Task<int> AcknowledgeNotificationsAsync(IEnumerable<string> reportIds)
        {
            try
            {
                // The report IDs are turned into an array for the service. The result is the
                // server's count, or 0 on failure, including when reportIds is null.
                return (await _appServiceClient.AcknowledgeNotificationsAsyncTask(reportIds.ToArray(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<bool> AddPatientInformationAsync(Patient patient, string text)
        {
            try
            {
                // The patient is identified to the server by HospitalNumber only.
                return (await _appServiceClient.AddPatientInformationAsyncTask(patient.HospitalNumber, text, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<List<PatientInformation>> GetPatientInformationHistoryByPatientAsync(Patient patient)
        {
            try
            {
                // History is fetched by HospitalNumber and converted to the app's
                // PatientInformation list; null on failure.
                return (await _appServiceClient.GetPatientInformationHistoryByPatientAsyncTask(patient.HospitalNumber, CreateAuthorisationRequirements())).Result.ToAppPatientInformationList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<int> GetReferralsAwaitingPrioritisationCountAsync()
        {
            try
            {
                // Returns the server's count, or 0 on failure.
                return (await _appServiceClient.GetReferralsAwaitingPrioritisationCountAsyncTask(CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<int> GetDALsAwaitingSignOffCountAsync()
        {
            // A user with no GMC gets 0 without any server call.
            if (string.IsNullOrEmpty(App.User.GMC))
            {
                return 0;
            }
            try
            {
                return (await _appServiceClient.GetDALsAwaitingSignOffCountAsyncTask(App.User.GMC, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<int> GetResultsAwaitingSingOffCountAsync()
        {
            try
            {
                // Unlike GetDALsAwaitingSignOffCountAsync, there is no GMC check here, so
                // App.User.GMC is sent whatever it holds.
                return (await _appServiceClient.GetResultsAwaitingSingOffCountAsyncTask(App.User.GMC, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<int> GetWatchListCountAsync()
        {
            try
            {
                // Returns the watch list count from the server; 0 on failure.
                return (await _appServiceClient.GetWatchListCountAsyncTask(CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<int> GetWatchListTestResultCountAsync()
        {
            try
            {
                // Uses the issuing authority from the current login credentials.
                return (await _appServiceClient.GetWatchListTestResultCountAsyncTask(CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<int> GetWatchListTestResultCountbyIssAuthAsync(int issuingAuthority)
        {
            try
            {
                // Calls the same endpoint as GetWatchListTestResultCountAsync, but replaces the
                // issuing authority in the fresh requirements with the argument.
                AuthorisationRequirements authorisationRequirements = CreateAuthorisationRequirements();
                authorisationRequirements.IssuingAuthority = issuingAuthority;
                return (await _appServiceClient.GetWatchListTestResultCountAsyncTask(authorisationRequirements)).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<int> GetWatchListOverDueToDoCountAsync()
        {
            try
            {
                // Returns the overdue to-do count; 0 on failure.
                return (await _appServiceClient.GetWatchListOverDueToDoCountAsyncTask(CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return 0;
            }
        }

        public async Task<List<PickerItem>> GetWatchListUsersAsync()
        {
            // No try/catch: failures reach the caller instead of being logged here.
            return (await _appServiceClient.GetWatchListUsersAsyncTask(CreateAuthorisationRequirements())).Result.ToAppPickItems();
        }

        public async Task<PagedPatientList> GetWatchListPatientsAsync(int page)
        {
            try
            {
                // Watch list patients for the current user, page by page; null on failure.
                return (await _appServiceClient.GetWatchListPatientsAsyncTask(page, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetWatchListPatientsByUsedIdAsync(int page, string userId)
        {
            try
            {
                // Same as GetWatchListPatientsAsync, but for the given user ID.
                return (await _appServiceClient.GetWatchListPatientsByUserIdAsyncTask(page, userId, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<PagedPatientList> GetWatchListPatientsByUsedIdSimpleAllAsync(int page, string userId, int noPages)
        {
            try
            {
                var patientsByUserSimple = new PagedPatientList();
                int pageCount = 0;
                // noPages + 1 passes for pages 0 to noPages. Page 0's object becomes the result,
                // and later pages append their PatientsSimple entries.
                while (pageCount <= noPages)
                {
                    // Goes through the wrapper below, which returns null on failure. The next
                    // property read then throws, and the catch returns an empty list.
                    PagedPatientList patientsByUser = await GetWatchListPatientsByUsedIdSimpleAsync(pageCount, userId);
                    patientsByUserSimple.MoreAvailable = patientsByUser.MoreAvailable;
                    var visible = patientsByUser.PatientsSimple;
                    if (pageCount == 0)
                    {
                        patientsByUserSimple = patientsByUser;
                    }
                    else
                    {
                        patientsByUserSimple.PatientsSimple.AddRange(visible);
                    }
                    pageCount++;
                }

                return patientsByUserSimple;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return new PagedPatientList();
            }
        }

        public async Task<PagedPatientList> GetWatchListPatientsByUsedIdSimpleAsync(int page, string userId)
        {
            try
            {
                // Simple variant of the per-user watch list, used page by page by
                // GetWatchListPatientsByUsedIdSimpleAllAsync.
                return (await _appServiceClient.GetWatchListPatientsByUserIdSimpleAsyncTask(page, userId, CreateAuthorisationRequirements())).Result.ToAppPagedPatientList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<bool> AddPatientToWatchListAsync(Patient patient)
        {
            try
            {
                // The app patient is converted with ToServicePatient, so the server receives
                // whatever that conversion carries.
                return (await _appServiceClient.AddPatientToWatchListAsyncTask(patient.ToServicePatient(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> RemovePatientFromWatchListAsync(string domain, string patientId)
        {
            try
            {
                // Removal is keyed by domain and patient ID rather than a full patient object.
                return (await _appServiceClient.RemovePatientFromWatchListAsyncTask(domain, patientId, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> UpdatePatientOnWatchListAsync(Patient patient)
        {
            try
            {
                // Sends the whole converted patient. Returns the server's result, or false on
                // failure.
                return (await _appServiceClient.UpdatePatientOnWatchListAsyncTask(patient.ToServicePatient(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> IsPatientOnWatchListAsync(string domain, string patientId)
        {
            try
            {
                // false covers both "not on the watch list" and a failed call, so callers cannot
                // tell the two apart from the result.
                return (await _appServiceClient.IsPatientOnWatchListAsyncTask(domain, patientId, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<List<ToDoCategory>> GetToDoCategories()
        {
            try
            {
                return (await _appServiceClient.GetToDoCategoriesAsyncTask(CreateAuthorisationRequirements())).Result.ToAppToDoCategories();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<ToDoItem> SaveToDoItemAsync(ToDoItem toDoItem)
        {
            // No try/catch: a failed save throws to the caller. On success the server's saved item
            // is converted back and returned.
            return (await _appServiceClient.SaveToDoItemAsyncTask(toDoItem.ToServiceToDoItem(), CreateAuthorisationRequirements())).Result.ToAppToDoItem();
        }

        public async Task<List<ToDoItem>> GetToDoItemsByPatientAsync(Patient patient)
        {
            try
            {
                // To-do items are fetched by HospitalNumber; null on failure.
                return (await _appServiceClient.GetToDoItemsByPatientAsyncTask(patient.HospitalNumber, CreateAuthorisationRequirements())).Result.ToAppToDoItems();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }
        
        public async Task<List<NotificationDetail>> GetNotificationsByPatientAsync(Patient patient)
        {
            try
            {
                // Sends the whole converted patient, not just an identifier.
                return (await _appServiceClient.GetNotificationsByPatientAsyncTask(patient.ToServicePatient(), CreateAuthorisationRequirements())).Result.ToAppNotifications();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<bool> TransferPatientAsync(Patient patient, TransferData transferData)
        {
            // Single requires exactly one selected specialty and exactly one selected hospital.
            // Zero or several throw InvalidOperationException, which this method does not catch.
            Specialty selected = transferData.PASEntities.Specialties.Single(x => x.Selected);
            Hospital selectedHospital = transferData.PASEntities.Hospitals.Single(x => x.Selected);
            // The transfer reads the admission date, spell number and admission method from the
            // patient's current admission details.
            var adms = patient.CurrentAdmissionDetails;

            // The clinician and ward must also be uniquely selected within the chosen specialty
            // and hospital. Both dates are sent as 12-character yyyyMMddHHmm strings (year, month,
            // day, then 24-hour hour and minute, with no separators). A missing spell number is
            // sent as an empty string.
            var adtModel = new AdtModel
            {
                SpecialityCode = selected.Code,
                ClinicianCode = selected.Clinicians.Single(x => x.Selected).Code,
                HospitalCode = selectedHospital.Code,
                WardCode = selectedHospital.Wards.Single(x => x.Selected).Code,
                TransferDate = transferData.TransferDateTime.ToString("yyyyMMddHHmm"),
                AdmissionDate = adms.AdmissionDate.ToString("yyyyMMddHHmm"),
                SpellNumber = adms.SpellNumber?.Value ?? string.Empty,
                AdmissionCode = adms.AdmissionMethod.TypeId
            };
           
            // Returns the server's result; exceptions from the call also reach the caller.
            return (await _appServiceClient.TransferPatientAsyncTask(patient.ToServicePatient(), adtModel, CreateAuthorisationRequirements())).Result;
        }

        public async Task<bool> RefreshPatientAdmissionDetailsAsync(Patient patient)
        {
            try
            {
                GetPatientAdmissionDetailsCompletedEventArgs response = await _appServiceClient.GetPatientAdmissionDetailsAsyncTask(patient.HospitalNumber, CreateAuthorisationRequirements());
                // Replaces AdmissionDetails on the caller's patient object. On failure the patient
                // is left unchanged and false is returned.
                patient.AdmissionDetails = response.Result.ToAppAdmissionDetails();
            }
            catch (System.Exception ex)
            {
                CalveTix.GALLALIA.Helpers.ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
            // Reached only after the admission details have been replaced.
            return true;
        }

        public async Task<bool> AuditUserScreenshotAsync(ScreenshotAudit screenshotAudit)
        {
            try
            {
                // A single screenshot audit, converted to the service type first.
                return (await _appServiceClient.AuditUserScreenshotAsyncTask(screenshotAudit.ToServiceScreenshotAudit(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> AuditUserScreenshotsAsync(IEnumerable<ScreenshotAudit> screenshotAudits)
        {
            try
            {
                // Batch form: all audits go in one request, so the whole batch succeeds or fails
                // together from this method's view.
                return (await _appServiceClient.AuditUserScreenshotsAsyncTask(screenshotAudits.ToServiceScreenshotAudits(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> UpdateErrorLogsAsync(IEnumerable<ErrorLog> errorLogs)
        {
            try
            {
                AuthorisationRequirements credentials;
                // Before login, the credentials carry only the Azure token held in _azureToken,
                // and CreateAuthorisationRequirements is not called.
                if(!App.LoggedIn)
                {
                    credentials = new AuthorisationRequirements { AzureToken = Instance._azureToken };
                }
                else
                {
                    credentials = CreateAuthorisationRequirements();
                }
                // Logs are converted to service error logs and sent in one request; false on
                // failure.
                return (await _appServiceClient.UpdateErrorLogsAsyncTask(errorLogs.ToServiceErrorLogs(), credentials)).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> LogOutAsync()
        {
            try
            {
                // Returns the server's logout result; false on failure. Nothing cached in this
                // class is cleared here.
                return (await _appServiceClient.LogOutAsyncTask(CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<bool> AuditResultSummaryViewedAsync(Patient patient)
        {
            try
            {
                // Records on the server that the result summary for this patient was viewed.
                return (await _appServiceClient.AuditResultSummaryViewedAsyncTask(patient.ToServicePatient(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<List<ReferenceData>> GetReferenceDataAsync(string type = null)
        {
            try
            {
                // The cache is filled once, by the first successful call, using that call's type.
                // Later calls never go back to the server, whatever type they ask for.
                if (_cachedReferenceData == null)
                {
                    _cachedReferenceData = (await _appServiceClient.GetReferenceDataAsyncTask(type, CreateAuthorisationRequirements())).Result.ToAppReferenceData();
                }
                // Filtering happens locally. A null or blank type returns every cached item;
                // otherwise only exact Type matches are kept. Example: if the first call used type
                // A, a later call for type B returns only those items in the cached A answer whose
                // Type is B.
                return _cachedReferenceData.Where(x => string.IsNullOrWhiteSpace(type) || x.Type == type).ToList();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<RequestResultResponse> GetRequestResultItemsByPatientAsync(Patient patient)
        {
            try
            {
                // Full request and result items for the patient, converted in one step; null on
                // failure.
                return (await _appServiceClient.GetRequestResultItemsByPatientAsyncTask(patient.ToServicePatient(), CreateAuthorisationRequirements())).Result.ToAppRequestResultResponse();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<RequestResultResponse> GetRequestResultItemsByPatientSimpleAsync(Patient patient)
        {
            try
            {
                GetRequestResultItemsByPatientSimpleCompletedEventArgs response = await _appServiceClient.GetRequestResultItemsByPatientSimpleAsyncTask(patient.ToServicePatient(), CreateAuthorisationRequirements());
                // Both lists start empty, so a response with no items still returns two usable
                // lists.
                var requestResult = new RequestResultResponse
                {
                    RequestsSimple = new List<RequestResultItemSimple>(),
                    ResultsSimple = new List<RequestResultItemSimple>()
                };
                // Results are mapped before requests. Each server item is copied field by field
                // into the app's simple types, in server order. A null MatchPatient throws and
                // sends the method to the catch.
                foreach (var r in response.Result.ResultsSimple)
                {
                    requestResult.ResultsSimple.Add(
                        new RequestResultItemSimple
                        {
                            MatchPatient = new MatchPatientSimple
                            {
                                AddressLine1 = r.MatchPatient.AddressLine1,
                                FirstName = r.MatchPatient.FirstName,
                                Surname = r.MatchPatient.Surname,
                                HospitalNumber = r.MatchPatient.HospitalNumber,
                                NhsNumber = r.MatchPatient.NhsNumber,
                                DateOfBirth = r.MatchPatient.DateOfBirth,
                                Gender = r.MatchPatient.Gender,
                                PostCode = r.MatchPatient.PostCode,
                            },
                            Details = r.Details,
                            IsAbnormalResult = r.IsAbnormalResult,
                            IsNewResult = r.IsNewResult,
                            IsSensitive = r.IsSensitive,
                            IsSignedOff = r.IsSignedOff,
                            DateOfBirth = r.DateOfBirth,
                            ReportId = r.ReportId,
                            Department = r?.Department,
                            Requestor = r?.Requestor,
                            Location = r?.Location
                        });
                }
                // Requests get the same field-by-field copy as the results above.
                foreach (var r in response.Result.RequestsSimple)
                {
                    requestResult.RequestsSimple.Add(
                        new RequestResultItemSimple
                        {
                            MatchPatient = new MatchPatientSimple
                            {
                                AddressLine1 = r.MatchPatient.AddressLine1,
                                FirstName = r.MatchPatient.FirstName,
                                Surname = r.MatchPatient.Surname,
                                HospitalNumber = r.MatchPatient.HospitalNumber,
                                NhsNumber = r.MatchPatient.NhsNumber,
                                DateOfBirth = r.MatchPatient.DateOfBirth,
                                Gender = r.MatchPatient.Gender,
                                PostCode = r.MatchPatient.PostCode,
                            },
                            Details = r.Details,
                            IsAbnormalResult = r.IsAbnormalResult,
                            IsNewResult = r.IsNewResult,
                            IsSensitive = r.IsSensitive,
                            IsSignedOff = r.IsSignedOff,
                            DateOfBirth = r.DateOfBirth,
                            ReportId = r.ReportId,
                            Department = r?.Department,
                            Requestor = r?.Requestor,
                            Location = r?.Location
                        });
                }
                return requestResult;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // On failure the method returns a default-constructed response rather than the two
                // empty lists set up above.
                return new RequestResultResponse();
            }
        }

        public async Task<TestRequest> GetRequestAsync(RequestResultItem requestResultItem)
        {
            try
            {
                // Only the item's ID is sent; the full request is converted with ToAppTestRequest.
                return (await _appServiceClient.GetRequestAsyncTask(requestResultItem.ID, CreateAuthorisationRequirements())).Result.ToAppTestRequest();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<TestRadiologyRequest> GetRequestRadAsync(RequestResultItem requestResultItem)
        {
            try
            {
                // Radiology counterpart of GetRequestAsync, also looked up by ID only.
                return (await _appServiceClient.GetRequestRadAsyncTask(requestResultItem.ID, CreateAuthorisationRequirements())).Result.ToAppTestRequestRad();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<TestResult> GetResultAsync(string reportID)
        {
            try
            {
                // Result by report ID; null on failure.
                return (await _appServiceClient.GetResultAsyncTask(reportID, CreateAuthorisationRequirements())).Result.ToAppTestResult();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<TestResult> GetResultBySpecimenNumberAsync(string specimenNumber, string site, string department, string orgCode, string reportID)
        {
            try
            {
                // In this service call the authorisation requirements come before reportID, unlike
                // the method's own parameter order.
                return (await _appServiceClient.GetResultBySpecimenNumberAsyncTask(specimenNumber, site, department, orgCode, CreateAuthorisationRequirements(), reportID)).Result.ToAppTestResult();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<string> GetPublisherNameAsync(string specNumber, string orgId, string site, string department)
        {
            try
            {
                // The service takes the specimen number and requirements first, then organisation,
                // site and department.
                return (await _appServiceClient.GetTestResultPublisherAsyncTask(specNumber, CreateAuthorisationRequirements(), orgId, site, department)).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<UnsignedNotification>> GetResultsAwaitingSingOffByGMCAsync(string gmcCode)
        {
            try
            {
                // Unsigned results for an explicit GMC code, instead of the user's own.
                return (await _appServiceClient.GetResultsAwaitingSingOfListByGMCAsyncTask(gmcCode, CreateAuthorisationRequirements())).Result.ToAppUnsignedNotifications();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<UnsignedNotification>> GetResultsAwaitingSingOffByUserAsync()
        {
            try
            {
                // Unsigned results for the user identified by the login credentials.
                return (await _appServiceClient.GetResultsAwaitingSingOfListByUserAsyncTask(CreateAuthorisationRequirements())).Result.ToAppUnsignedNotifications();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<UnsignedNotification>> GetResultsAwaitingSingOffByTeamAsync()
        {
            try
            {
                // Team-wide unsigned results; null on failure.
                return (await _appServiceClient.GetResultsAwaitingSingOfListByTeamAsyncTask(CreateAuthorisationRequirements())).Result.ToAppUnsignedNotifications();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<bool> SignOffTestReport(string reportID, string specimenNumber, bool actionTaken, string additionalInformation)
        {
            try
            {
                // Sends the sign-off with its action flag and free text. Returns the server's
                // result, or false on failure.
                return (await _appServiceClient.SignOffTestReportAsyncTask(reportID, specimenNumber, actionTaken, additionalInformation, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<MessageOfTheDayItem> GetMessageOfTheDayAsync()
        {
            try
            {
                // Converted to the app's message-of-the-day settings; null on failure.
                return (await _appServiceClient.GetMessageOfTheDayAsyncTask(CreateAuthorisationRequirements())).Result.ToMessageOfTheDaySettings();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<VersionCheckItem> GetVersionCheckAsync(int os)
        {
            try
            {
                // os is the numeric operating system code. The OperatingSystemType overload below
                // casts its enum value to this.
                return (await _appServiceClient.GetVersionCheckAsyncTask(CreateAuthorisationRequirements(), os)).Result.ToVersionCheckSettings();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<NotificationSettings> GetNotificationSettingsAsync()
        {
            try
            {
                // Notification settings are fetched fresh each time; nothing is cached.
                return (await _appServiceClient.GetNotificationSettingsAsyncTask(CreateAuthorisationRequirements())).Result.ToAppNotificationSettings();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<bool> SaveNotificationSettingsAsync(NotificationSettings notificationSettings)
        {
            try
            {
                // Converted to the service type before sending; false on failure.
                return (await _appServiceClient.SaveNotificationSettingsAsyncTask(notificationSettings.ToServiceNotificationSettings(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<UserSettings> GetUserSettingsAsync(bool enableCache = true)
        {
            // Passing enableCache = false skips the cache and refreshes it from the server.
            if (enableCache && _cachedUserSettings != null)
            {
                return _cachedUserSettings;
            }
            try
            {
                _cachedUserSettings = (await _appServiceClient.GetUserSettingsAsyncTask(CreateAuthorisationRequirements())).Result.ToAppUserSettings();
                return _cachedUserSettings;
            }
            catch (Exception ex)
            {
                // A failed refresh returns null but leaves the previously cached settings in
                // place.
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<bool> SaveUserSettingsAsync(UserSettings settings)
        {
            // The cache is updated before the server call, so later GetUserSettingsAsync calls
            // return these settings even if the save fails.
            _cachedUserSettings = settings;

            try
            {
                return (await _appServiceClient.SaveUserSettingsAsyncTask(settings.ToServiceUserSettings(), CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
        }

        public async Task<string> GetPDFLinkAsync(string path)
        {
            try
            {
                // Returns the link the server gives for the path; null on failure.
                return (await _appServiceClient.GetPDFLinkAsyncTask(path, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<byte[]> GetPDFBytesAsync(string url)
        {
            try
            {
                // Downloads the PDF content through the service rather than directly from the URL;
                // null on failure.
                return (await _appServiceClient.GetPDFBytesAsyncTask(url, CreateAuthorisationRequirements())).Result;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return null;
            }
        }

        public async Task<List<HealthBoard>> GetUserHealthBoardsAsync()
        {
            // This method and the ones down to SaveUserPatientHistory have no try/catch, so
            // service and conversion failures reach the caller.
            return (await _appServiceClient.GetUserHealthBoardsAsyncTask(CreateAuthorisationRequirements())).Result.ToAppHealthBoards();
        }

        public async Task<List<Patient>> SearchEMPIByNHSNumber(string nhsNumber)
        {
            // An EMPI search by NHS number returns full app Patient objects.
            return (await _appServiceClient.SearchEMPIByNHSNumberAsyncTask(nhsNumber, CreateAuthorisationRequirements())).Result.ToAppPatients();
        }

        public async Task<List<Patient>> SearchEMPIBySearchCriteria(EMPISearchCriteria searchCriteria)
        {
            // The criteria are converted to the service type before the search.
            return (await _appServiceClient.SearchEMPIBySearchCriteriaAsyncTask(searchCriteria.ToServiceEMPISearchCriteria(), CreateAuthorisationRequirements())).Result.ToAppPatients();
        }

        public async Task<NotificationTimeSetting> GetTimeSetting()
        {
            // Time setting converted to the app's NotificationTimeSetting.
            return (await _appServiceClient.GetTimeSettingAsyncTask(CreateAuthorisationRequirements())).Result.ToAppNotificationTimeSetting();
        }

        public async Task<bool> SaveTimeSetting(NotificationTimeSetting timeSetting)
        {
            // Returns the server's save result.
            return (await _appServiceClient.SaveTimeSettingAsyncTask(timeSetting.ToServiceNotificationTimeSetting(), CreateAuthorisationRequirements())).Result;
        }

        public async Task<List<DocumentDetail>> GetDocuments(string patientId, string domain)
        {
            // The parameter order here is patient ID then domain, matching the service call.
            return (await _appServiceClient.GetDocumentDetailsAsyncTask(patientId, domain, CreateAuthorisationRequirements())).Result.ToAppDocumentDetails();
        }

        public async Task<List<UserPatientAccessHistory>> GetUserPatientHistory(string userId)
        {
            // Access history for the given user, converted to app items.
            return (await _appServiceClient.GetPatientHistoryAsyncTask(userId, CreateAuthorisationRequirements())).Result.ToAppUserPatientAccessHistories();
        }

        public async Task<bool> SaveUserPatientHistory(string userId, Patient patient)
        {
            // Records access to this patient for the user; requirements come before the patient in
            // the service call.
            return (await _appServiceClient.SetPatientHistoryAsyncTask(userId, CreateAuthorisationRequirements(), patient.ToServicePatient())).Result;
        }
        /// <summary>
        /// Enum overload that casts the operating system type to its integer value and reuses the
        /// int version above.
        /// </summary>
        public Task<VersionCheckItem> GetVersionCheckAsync(OperatingSystemType os)
        {
            return GetVersionCheckAsync((int)os);
        }

        /// <summary>
        /// Returns the App Service Manager instance.
        /// Will re-authenticate if required.
        /// If unable to re-authenticate returns null.
        /// </summary>
        public static async Task<IServiceManager> GetInstance()
        {
            // Read before any re-authentication, so a token change can be detected afterwards.
            string oldAzureToken = await SecureStorage.GetAsync(SecureStorageConstants.AzureToken);
            //Have we already authenticated and token is still valid
            //No need to do it again
            if (App.Authorisation != null && App.Authorisation.AzureExpiresOn > DateTimeOffset.Now)
            {
                // An authorisation exists and its Azure expiry is still in the future, so nothing
                // is refreshed, not even _azureToken.
                return Instance;
            }

            AuthenticationResult authenticationResult;
            //Get a new azure token
            try
            {
                // Signs in through LoginHelper. Failures are handled by the two catch blocks
                // below.
                authenticationResult = await LoginHelper.AuthenticateUser();
            }
            catch (AdalException ex)
            {
                // A user-cancelled sign-in is not shown as an error, but the device is still
                // cleared and null is returned.
                if (ex.ErrorCode != "authentication_canceled")
                {
                    ErrorHelper.DisplayAndLogIncorrectLogin(ex);
                }
                LoginHelper.ClearDevice();
                return null;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogIncorrectLogin(ex);
                // Any other failure is shown as an incorrect login, then the device is cleared and
                // null is returned.
                LoginHelper.ClearDevice();
                return null;
            }
            if (authenticationResult != null)
            {
                // The new token is re-read from secure storage after sign-in, not taken from
                // authenticationResult.
                Instance._azureToken = await SecureStorage.GetAsync(SecureStorageConstants.AzureToken);
                // Only when a previous token existed and differs does the server get told to swap
                // it and the current authorisation get saved to the phone database. A first
                // sign-in with no stored token skips both.
                if (oldAzureToken != null && oldAzureToken != Instance._azureToken)
                {
                    await Instance.UpdateAzureTokenAsync(oldAzureToken);
                    await App.PhoneDatabase.SaveItemAsync(App.Authorisation);
                }
                return Instance;
            }

            //We cannot proceed
            ErrorLogHelper.Log(new Exception(ExpressionErrorConstants.ActiveDirectoryError));
            // Sign-in returned no result without throwing. The error is logged, the user is logged
            // out with the Active Directory message, and callers get null.
            LoginHelper.LogOut(ExpressionErrorConstants.ActiveDirectoryError, ExpressionErrorConstants.ActiveDirectoryErrorHeading);
            return null;
        }
    }
}
