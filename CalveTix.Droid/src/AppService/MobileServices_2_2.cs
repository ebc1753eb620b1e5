namespace CalveTix.Droid.AppService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MobileServices_2_2Soap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseResponseBodyOfResultHistoryItemDataRow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestResultGridItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PASEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PatientListClinicalSummary))]
    public partial class MobileServices_2_2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AuthoriseUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthoriseUserDebugModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScreenTimeoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaximumMultiSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateNotificationTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAzureTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateAuthorisationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAlertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchForPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchForPatientSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByWardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByWardSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByWardMultipleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByWardMultipleSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByClinicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByClinicianSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByClinicianMultipleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsByClinicianMultipleSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsBySpecialtyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsBySpecialtySimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsBySpecialtyMultipleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientsBySpecialtyMultipleSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcknowledgeNotificationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReferralsAwaitingPrioritisationCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDALsAwaitingSignOffCountByGMCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultsAwaitingSingOffCountByGMCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTestResultPublisherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultsAwaitingSignOfListByGMCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultsAwaitingSignOfListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultsAwaitingSignOfListByTeamOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListTestResultCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListOverDueToDoCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveToDoItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetToDoItemsByPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPatientInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientInformationHistoryByPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNotificationsByPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientAdmissionDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPASEntitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPASEntitiesFreshOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransferPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListPatientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListPatientsSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListPatientsByUsedIdSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListPatientsByUsedIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPatientToWatchListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemovePatientFromWatchListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWatchListUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePatientOnWatchListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCallbackWatchListOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsPatientOnWatchListOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditUserScreenshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditUserScreenshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkScreenshotDeletedOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOutOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditResultSummaryViewedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestResultItemsByPatientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestResultItemsByPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestResultItemsByPatientSimpleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultBySpecimenNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestRadOperationCompleted;
        
        private System.Threading.SendOrPostCallback SignOffTestReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateErrorLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReferenceDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetToDoCategoriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNotificationSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveNotificationSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPDFLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveUserSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPDFBytesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearCacheOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserHealthBoardsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchEMPIByNHSNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchEMPIBySearchCriteriaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentDetailsByPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveNotificationTimeSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveMessageOfTheDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessageOfTheDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPatientHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionCheckOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public string AuthorisationHeader { get; set; } 

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            var requestUri = base.GetWebRequest(uri);
            requestUri.Headers.Add("Authorization", AuthorisationHeader);
            return requestUri;
        }

        /// <remarks/>
        public MobileServices_2_2() {
            this.Url = "http://appserver.example/CalveTixService/mobileservices_2_2.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event AuthoriseUserCompletedEventHandler AuthoriseUserCompleted;
        
        /// <remarks/>
        public event AuthoriseUserDebugModeCompletedEventHandler AuthoriseUserDebugModeCompleted;
        
        /// <remarks/>
        public event GetScreenTimeoutCompletedEventHandler GetScreenTimeoutCompleted;
        
        /// <remarks/>
        public event GetMaximumMultiSelectCompletedEventHandler GetMaximumMultiSelectCompleted;
        
        /// <remarks/>
        public event UpdateNotificationTokenCompletedEventHandler UpdateNotificationTokenCompleted;
        
        /// <remarks/>
        public event UpdateAzureTokenCompletedEventHandler UpdateAzureTokenCompleted;
        
        /// <remarks/>
        public event ValidateAuthorisationCompletedEventHandler ValidateAuthorisationCompleted;
        
        /// <remarks/>
        public event GetUserAlertCompletedEventHandler GetUserAlertCompleted;
        
        /// <remarks/>
        public event GetPatientCompletedEventHandler GetPatientCompleted;
        
        /// <remarks/>
        public event SearchForPatientCompletedEventHandler SearchForPatientCompleted;
        
        /// <remarks/>
        public event SearchForPatientSimpleCompletedEventHandler SearchForPatientSimpleCompleted;
        
        /// <remarks/>
        public event GetPatientsByWardCompletedEventHandler GetPatientsByWardCompleted;
        
        /// <remarks/>
        public event GetPatientsByWardSimpleCompletedEventHandler GetPatientsByWardSimpleCompleted;
        
        /// <remarks/>
        public event GetPatientsByWardMultipleCompletedEventHandler GetPatientsByWardMultipleCompleted;
        
        /// <remarks/>
        public event GetPatientsByWardMultipleSimpleCompletedEventHandler GetPatientsByWardMultipleSimpleCompleted;
        
        /// <remarks/>
        public event GetPatientsByClinicianCompletedEventHandler GetPatientsByClinicianCompleted;
        
        /// <remarks/>
        public event GetPatientsByClinicianSimpleCompletedEventHandler GetPatientsByClinicianSimpleCompleted;
        
        /// <remarks/>
        public event GetPatientsByClinicianMultipleCompletedEventHandler GetPatientsByClinicianMultipleCompleted;
        
        /// <remarks/>
        public event GetPatientsByClinicianMultipleSimpleCompletedEventHandler GetPatientsByClinicianMultipleSimpleCompleted;
        
        /// <remarks/>
        public event GetPatientsBySpecialtyCompletedEventHandler GetPatientsBySpecialtyCompleted;
        
        /// <remarks/>
        public event GetPatientsBySpecialtySimpleCompletedEventHandler GetPatientsBySpecialtySimpleCompleted;
        
        /// <remarks/>
        public event GetPatientsBySpecialtyMultipleCompletedEventHandler GetPatientsBySpecialtyMultipleCompleted;
        
        /// <remarks/>
        public event GetPatientsBySpecialtyMultipleSimpleCompletedEventHandler GetPatientsBySpecialtyMultipleSimpleCompleted;
        
        /// <remarks/>
        public event GetDocumentTypesCompletedEventHandler GetDocumentTypesCompleted;
        
        /// <remarks/>
        public event AcknowledgeNotificationsCompletedEventHandler AcknowledgeNotificationsCompleted;
        
        /// <remarks/>
        public event GetReferralsAwaitingPrioritisationCountCompletedEventHandler GetReferralsAwaitingPrioritisationCountCompleted;
        
        /// <remarks/>
        public event GetDALsAwaitingSignOffCountByGMCCompletedEventHandler GetDALsAwaitingSignOffCountByGMCCompleted;
        
        /// <remarks/>
        public event GetResultsAwaitingSingOffCountByGMCCompletedEventHandler GetResultsAwaitingSingOffCountByGMCCompleted;
        
        /// <remarks/>
        public event GetTestResultPublisherCompletedEventHandler GetTestResultPublisherCompleted;
        
        /// <remarks/>
        public event GetResultsAwaitingSignOfListByGMCCompletedEventHandler GetResultsAwaitingSignOfListByGMCCompleted;
        
        /// <remarks/>
        public event GetResultsAwaitingSignOfListByUserCompletedEventHandler GetResultsAwaitingSignOfListByUserCompleted;
        
        /// <remarks/>
        public event GetResultsAwaitingSignOfListByTeamCompletedEventHandler GetResultsAwaitingSignOfListByTeamCompleted;
        
        /// <remarks/>
        public event GetWatchListCountCompletedEventHandler GetWatchListCountCompleted;
        
        /// <remarks/>
        public event GetWatchListTestResultCountCompletedEventHandler GetWatchListTestResultCountCompleted;
        
        /// <remarks/>
        public event GetWatchListOverDueToDoCountCompletedEventHandler GetWatchListOverDueToDoCountCompleted;
        
        /// <remarks/>
        public event SaveToDoItemCompletedEventHandler SaveToDoItemCompleted;
        
        /// <remarks/>
        public event GetToDoItemsByPatientCompletedEventHandler GetToDoItemsByPatientCompleted;
        
        /// <remarks/>
        public event AddPatientInformationCompletedEventHandler AddPatientInformationCompleted;
        
        /// <remarks/>
        public event GetPatientInformationHistoryByPatientCompletedEventHandler GetPatientInformationHistoryByPatientCompleted;
        
        /// <remarks/>
        public event GetNotificationsByPatientCompletedEventHandler GetNotificationsByPatientCompleted;
        
        /// <remarks/>
        public event GetPatientAdmissionDetailsCompletedEventHandler GetPatientAdmissionDetailsCompleted;
        
        /// <remarks/>
        public event GetPASEntitiesCompletedEventHandler GetPASEntitiesCompleted;
        
        /// <remarks/>
        public event GetPASEntitiesFreshCompletedEventHandler GetPASEntitiesFreshCompleted;
        
        /// <remarks/>
        public event TransferPatientCompletedEventHandler TransferPatientCompleted;
        
        /// <remarks/>
        public event GetWatchListPatientsCompletedEventHandler GetWatchListPatientsCompleted;
        
        /// <remarks/>
        public event GetWatchListPatientsSimpleCompletedEventHandler GetWatchListPatientsSimpleCompleted;
        
        /// <remarks/>
        public event GetWatchListPatientsByUsedIdSimpleCompletedEventHandler GetWatchListPatientsByUsedIdSimpleCompleted;
        
        /// <remarks/>
        public event GetWatchListPatientsByUsedIdCompletedEventHandler GetWatchListPatientsByUsedIdCompleted;
        
        /// <remarks/>
        public event AddPatientToWatchListCompletedEventHandler AddPatientToWatchListCompleted;
        
        /// <remarks/>
        public event RemovePatientFromWatchListCompletedEventHandler RemovePatientFromWatchListCompleted;
        
        /// <remarks/>
        public event GetWatchListUsersCompletedEventHandler GetWatchListUsersCompleted;
        
        /// <remarks/>
        public event UpdatePatientOnWatchListCompletedEventHandler UpdatePatientOnWatchListCompleted;
        
        /// <remarks/>
        public event UpdateCallbackWatchListCompletedEventHandler UpdateCallbackWatchListCompleted;
        
        /// <remarks/>
        public event IsPatientOnWatchListCompletedEventHandler IsPatientOnWatchListCompleted;
        
        /// <remarks/>
        public event AuditUserScreenshotCompletedEventHandler AuditUserScreenshotCompleted;
        
        /// <remarks/>
        public event AuditUserScreenshotsCompletedEventHandler AuditUserScreenshotsCompleted;
        
        /// <remarks/>
        public event MarkScreenshotDeletedCompletedEventHandler MarkScreenshotDeletedCompleted;
        
        /// <remarks/>
        public event LogOutCompletedEventHandler LogOutCompleted;
        
        /// <remarks/>
        public event AuditResultSummaryViewedCompletedEventHandler AuditResultSummaryViewedCompleted;
        
        /// <remarks/>
        public event GetRequestResultItemsByPatientIdCompletedEventHandler GetRequestResultItemsByPatientIdCompleted;
        
        /// <remarks/>
        public event GetRequestResultItemsByPatientCompletedEventHandler GetRequestResultItemsByPatientCompleted;
        
        /// <remarks/>
        public event GetRequestResultItemsByPatientSimpleCompletedEventHandler GetRequestResultItemsByPatientSimpleCompleted;
        
        /// <remarks/>
        public event GetResultCompletedEventHandler GetResultCompleted;
        
        /// <remarks/>
        public event GetResultBySpecimenNumberCompletedEventHandler GetResultBySpecimenNumberCompleted;
        
        /// <remarks/>
        public event GetRequestCompletedEventHandler GetRequestCompleted;
        
        /// <remarks/>
        public event GetRequestRadCompletedEventHandler GetRequestRadCompleted;
        
        /// <remarks/>
        public event SignOffTestReportCompletedEventHandler SignOffTestReportCompleted;
        
        /// <remarks/>
        public event UpdateErrorLogsCompletedEventHandler UpdateErrorLogsCompleted;
        
        /// <remarks/>
        public event GetReferenceDataCompletedEventHandler GetReferenceDataCompleted;
        
        /// <remarks/>
        public event GetToDoCategoriesCompletedEventHandler GetToDoCategoriesCompleted;
        
        /// <remarks/>
        public event GetNotificationSettingsCompletedEventHandler GetNotificationSettingsCompleted;
        
        /// <remarks/>
        public event SaveNotificationSettingsCompletedEventHandler SaveNotificationSettingsCompleted;
        
        /// <remarks/>
        public event GetPDFLinkCompletedEventHandler GetPDFLinkCompleted;
        
        /// <remarks/>
        public event GetUserSettingsCompletedEventHandler GetUserSettingsCompleted;
        
        /// <remarks/>
        public event SaveUserSettingsCompletedEventHandler SaveUserSettingsCompleted;
        
        /// <remarks/>
        public event GetPDFBytesCompletedEventHandler GetPDFBytesCompleted;
        
        /// <remarks/>
        public event ClearCacheCompletedEventHandler ClearCacheCompleted;
        
        /// <remarks/>
        public event GetUserHealthBoardsCompletedEventHandler GetUserHealthBoardsCompleted;
        
        /// <remarks/>
        public event SearchEMPIByNHSNumberCompletedEventHandler SearchEMPIByNHSNumberCompleted;
        
        /// <remarks/>
        public event SearchEMPIBySearchCriteriaCompletedEventHandler SearchEMPIBySearchCriteriaCompleted;
        
        /// <remarks/>
        public event GetDocumentDetailsByPatientCompletedEventHandler GetDocumentDetailsByPatientCompleted;
        
        /// <remarks/>
        public event SaveNotificationTimeSettingsCompletedEventHandler SaveNotificationTimeSettingsCompleted;
        
        /// <remarks/>
        public event GetTimeSettingCompletedEventHandler GetTimeSettingCompleted;
        
        /// <remarks/>
        public event SaveMessageOfTheDayCompletedEventHandler SaveMessageOfTheDayCompleted;
        
        /// <remarks/>
        public event GetMessageOfTheDayCompletedEventHandler GetMessageOfTheDayCompleted;
        
        /// <remarks/>
        public event GetPatientHistoryCompletedEventHandler GetPatientHistoryCompleted;
        
        /// <remarks/>
        public event SetPatientHistoryCompletedEventHandler SetPatientHistoryCompleted;
        
        /// <remarks/>
        public event GetVersionCheckCompletedEventHandler GetVersionCheckCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuthoriseUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthorisationResult AuthoriseUser(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken) {
            object[] results = this.Invoke("AuthoriseUser", new object[] {
                        azureToken,
                        email,
                        authorisationData,
                        notificationToken});
            return ((AuthorisationResult)(results[0]));
        }
        
        /// <remarks/>
        public void AuthoriseUserAsync(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken) {
            this.AuthoriseUserAsync(azureToken, email, authorisationData, notificationToken, null);
        }
        
        /// <remarks/>
        public void AuthoriseUserAsync(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken, object userState) {
            if ((this.AuthoriseUserOperationCompleted == null)) {
                this.AuthoriseUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthoriseUserOperationCompleted);
            }
            this.InvokeAsync("AuthoriseUser", new object[] {
                        azureToken,
                        email,
                        authorisationData,
                        notificationToken}, this.AuthoriseUserOperationCompleted, userState);
        }
        
        private void OnAuthoriseUserOperationCompleted(object arg) {
            if ((this.AuthoriseUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthoriseUserCompleted(this, new AuthoriseUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuthoriseUserDebugMode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthorisationResult AuthoriseUserDebugMode(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken, string gallaliaToken) {
            object[] results = this.Invoke("AuthoriseUserDebugMode", new object[] {
                        azureToken,
                        email,
                        authorisationData,
                        notificationToken,
                        gallaliaToken});
            return ((AuthorisationResult)(results[0]));
        }
        
        /// <remarks/>
        public void AuthoriseUserDebugModeAsync(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken, string gallaliaToken) {
            this.AuthoriseUserDebugModeAsync(azureToken, email, authorisationData, notificationToken, gallaliaToken, null);
        }
        
        /// <remarks/>
        public void AuthoriseUserDebugModeAsync(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken, string gallaliaToken, object userState) {
            if ((this.AuthoriseUserDebugModeOperationCompleted == null)) {
                this.AuthoriseUserDebugModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthoriseUserDebugModeOperationCompleted);
            }
            this.InvokeAsync("AuthoriseUserDebugMode", new object[] {
                        azureToken,
                        email,
                        authorisationData,
                        notificationToken,
                        gallaliaToken}, this.AuthoriseUserDebugModeOperationCompleted, userState);
        }
        
        private void OnAuthoriseUserDebugModeOperationCompleted(object arg) {
            if ((this.AuthoriseUserDebugModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthoriseUserDebugModeCompleted(this, new AuthoriseUserDebugModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScreenTimeout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetScreenTimeout(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetScreenTimeout", new object[] {
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetScreenTimeoutAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetScreenTimeoutAsync(authorisationRequirements, null);
        }
        
        /// <remarks/>
        public void GetScreenTimeoutAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetScreenTimeoutOperationCompleted == null)) {
                this.GetScreenTimeoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScreenTimeoutOperationCompleted);
            }
            this.InvokeAsync("GetScreenTimeout", new object[] {
                        authorisationRequirements}, this.GetScreenTimeoutOperationCompleted, userState);
        }
        
        private void OnGetScreenTimeoutOperationCompleted(object arg) {
            if ((this.GetScreenTimeoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScreenTimeoutCompleted(this, new GetScreenTimeoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMaximumMultiSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaximumMultiSelect(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetMaximumMultiSelect", new object[] {
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetMaximumMultiSelectAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetMaximumMultiSelectAsync(authorisationRequirements, null);
        }
        
        /// <remarks/>
        public void GetMaximumMultiSelectAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetMaximumMultiSelectOperationCompleted == null)) {
                this.GetMaximumMultiSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaximumMultiSelectOperationCompleted);
            }
            this.InvokeAsync("GetMaximumMultiSelect", new object[] {
                        authorisationRequirements}, this.GetMaximumMultiSelectOperationCompleted, userState);
        }
        
        private void OnGetMaximumMultiSelectOperationCompleted(object arg) {
            if ((this.GetMaximumMultiSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaximumMultiSelectCompleted(this, new GetMaximumMultiSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateNotificationToken", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateNotificationToken(string notificationToken, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("UpdateNotificationToken", new object[] {
                        notificationToken,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateNotificationTokenAsync(string notificationToken, AuthorisationRequirements authorisationRequirements) {
            this.UpdateNotificationTokenAsync(notificationToken, authorisationRequirements, null);
        }
        
        /// <remarks/>
        public void UpdateNotificationTokenAsync(string notificationToken, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.UpdateNotificationTokenOperationCompleted == null)) {
                this.UpdateNotificationTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNotificationTokenOperationCompleted);
            }
            this.InvokeAsync("UpdateNotificationToken", new object[] {
                        notificationToken,
                        authorisationRequirements}, this.UpdateNotificationTokenOperationCompleted, userState);
        }
        
        private void OnUpdateNotificationTokenOperationCompleted(object arg) {
            if ((this.UpdateNotificationTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateNotificationTokenCompleted(this, new UpdateNotificationTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAzureToken", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAzureToken(AuthorisationRequirements authorisationRequirements, string newAzureToken) {
            object[] results = this.Invoke("UpdateAzureToken", new object[] {
                        authorisationRequirements,
                        newAzureToken});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateAzureTokenAsync(AuthorisationRequirements authorisationRequirements, string newAzureToken) {
            this.UpdateAzureTokenAsync(authorisationRequirements, newAzureToken, null);
        }
        
        /// <remarks/>
        public void UpdateAzureTokenAsync(AuthorisationRequirements authorisationRequirements, string newAzureToken, object userState) {
            if ((this.UpdateAzureTokenOperationCompleted == null)) {
                this.UpdateAzureTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAzureTokenOperationCompleted);
            }
            this.InvokeAsync("UpdateAzureToken", new object[] {
                        authorisationRequirements,
                        newAzureToken}, this.UpdateAzureTokenOperationCompleted, userState);
        }
        
        private void OnUpdateAzureTokenOperationCompleted(object arg) {
            if ((this.UpdateAzureTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAzureTokenCompleted(this, new UpdateAzureTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ValidateAuthorisation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateAuthorisation(AuthorisationAuditData authorisationData, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("ValidateAuthorisation", new object[] {
                        authorisationData,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateAuthorisationAsync(AuthorisationAuditData authorisationData, AuthorisationRequirements authorisationRequirements) {
            this.ValidateAuthorisationAsync(authorisationData, authorisationRequirements, null);
        }
    }
}
