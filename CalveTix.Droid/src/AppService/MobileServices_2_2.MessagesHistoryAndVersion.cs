#pragma warning disable 1591

namespace CalveTix.Droid.AppService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class MobileServices_2_2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveMessageOfTheDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveMessageOfTheDay(MessageOfTheDay motdItem, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SaveMessageOfTheDay", new object[] {
                        motdItem,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveMessageOfTheDayAsync(MessageOfTheDay motdItem, AuthorisationRequirements authorisationRequirements) {
            this.SaveMessageOfTheDayAsync(motdItem, authorisationRequirements, null);
        }
        
        /// <remarks/>
        public void SaveMessageOfTheDayAsync(MessageOfTheDay motdItem, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SaveMessageOfTheDayOperationCompleted == null)) {
                this.SaveMessageOfTheDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMessageOfTheDayOperationCompleted);
            }
            this.InvokeAsync("SaveMessageOfTheDay", new object[] {
                        motdItem,
                        authorisationRequirements}, this.SaveMessageOfTheDayOperationCompleted, userState);
        }
        
        private void OnSaveMessageOfTheDayOperationCompleted(object arg) {
            if ((this.SaveMessageOfTheDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveMessageOfTheDayCompleted(this, new SaveMessageOfTheDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessageOfTheDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MessageOfTheDay GetMessageOfTheDay(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetMessageOfTheDay", new object[] {
                        authorisationRequirements});
            return ((MessageOfTheDay)(results[0]));
        }
        
        /// <remarks/>
        public void GetMessageOfTheDayAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetMessageOfTheDayAsync(authorisationRequirements, null);
        }
        
        /// <remarks/>
        public void GetMessageOfTheDayAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetMessageOfTheDayOperationCompleted == null)) {
                this.GetMessageOfTheDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessageOfTheDayOperationCompleted);
            }
            this.InvokeAsync("GetMessageOfTheDay", new object[] {
                        authorisationRequirements}, this.GetMessageOfTheDayOperationCompleted, userState);
        }
        
        private void OnGetMessageOfTheDayOperationCompleted(object arg) {
            if ((this.GetMessageOfTheDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMessageOfTheDayCompleted(this, new GetMessageOfTheDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserPatientAccessHistory[] GetPatientHistory(AuthorisationRequirements authorisationRequirements, string userId, int issuingAuthority) {
            object[] results = this.Invoke("GetPatientHistory", new object[] {
                        authorisationRequirements,
                        userId,
                        issuingAuthority});
            return ((UserPatientAccessHistory[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientHistoryAsync(AuthorisationRequirements authorisationRequirements, string userId, int issuingAuthority) {
            this.GetPatientHistoryAsync(authorisationRequirements, userId, issuingAuthority, null);
        }
        
        /// <remarks/>
        public void GetPatientHistoryAsync(AuthorisationRequirements authorisationRequirements, string userId, int issuingAuthority, object userState) {
            if ((this.GetPatientHistoryOperationCompleted == null)) {
                this.GetPatientHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientHistoryOperationCompleted);
            }
            this.InvokeAsync("GetPatientHistory", new object[] {
                        authorisationRequirements,
                        userId,
                        issuingAuthority}, this.GetPatientHistoryOperationCompleted, userState);
        }
        
        private void OnGetPatientHistoryOperationCompleted(object arg) {
            if ((this.GetPatientHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientHistoryCompleted(this, new GetPatientHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPatientHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetPatientHistory(AuthorisationRequirements authorisationRequirements, Patient patient, string userId) {
            object[] results = this.Invoke("SetPatientHistory", new object[] {
                        authorisationRequirements,
                        patient,
                        userId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetPatientHistoryAsync(AuthorisationRequirements authorisationRequirements, Patient patient, string userId) {
            this.SetPatientHistoryAsync(authorisationRequirements, patient, userId, null);
        }
        
        /// <remarks/>
        public void SetPatientHistoryAsync(AuthorisationRequirements authorisationRequirements, Patient patient, string userId, object userState) {
            if ((this.SetPatientHistoryOperationCompleted == null)) {
                this.SetPatientHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPatientHistoryOperationCompleted);
            }
            this.InvokeAsync("SetPatientHistory", new object[] {
                        authorisationRequirements,
                        patient,
                        userId}, this.SetPatientHistoryOperationCompleted, userState);
        }
        
        private void OnSetPatientHistoryOperationCompleted(object arg) {
            if ((this.SetPatientHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPatientHistoryCompleted(this, new SetPatientHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersionCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VersionCheck GetVersionCheck(AuthorisationRequirements authorisationRequirements, int os) {
            object[] results = this.Invoke("GetVersionCheck", new object[] {
                        authorisationRequirements,
                        os});
            return ((VersionCheck)(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionCheckAsync(AuthorisationRequirements authorisationRequirements, int os) {
            this.GetVersionCheckAsync(authorisationRequirements, os, null);
        }
        
        /// <remarks/>
        public void GetVersionCheckAsync(AuthorisationRequirements authorisationRequirements, int os, object userState) {
            if ((this.GetVersionCheckOperationCompleted == null)) {
                this.GetVersionCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionCheckOperationCompleted);
            }
            this.InvokeAsync("GetVersionCheck", new object[] {
                        authorisationRequirements,
                        os}, this.GetVersionCheckOperationCompleted, userState);
        }
        
        private void OnGetVersionCheckOperationCompleted(object arg) {
            if ((this.GetVersionCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVersionCheckCompleted(this, new GetVersionCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AuthorisationAuditData {
        private string iPAddressField;
        
        private OperatingSystem operatingSystemField;
        
        private string appVersionNumberField;
        
        private string oSVersionField;
        
        private string networkTypeField;
        
        private string manufacturerField;
        
        private string modelField;
        
        private string screenResolutionField;
        
        private string screenDensityField;
        
        /// <remarks/>
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        /// <remarks/>
        public OperatingSystem OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
        
        /// <remarks/>
        public string AppVersionNumber {
            get {
                return this.appVersionNumberField;
            }
            set {
                this.appVersionNumberField = value;
            }
        }
        
        /// <remarks/>
        public string OSVersion {
            get {
                return this.oSVersionField;
            }
            set {
                this.oSVersionField = value;
            }
        }
        
        /// <remarks/>
        public string NetworkType {
            get {
                return this.networkTypeField;
            }
            set {
                this.networkTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string ScreenResolution {
            get {
                return this.screenResolutionField;
            }
            set {
                this.screenResolutionField = value;
            }
        }
        
        /// <remarks/>
        public string ScreenDensity {
            get {
                return this.screenDensityField;
            }
            set {
                this.screenDensityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VersionCheck {
        private int idField;
        
        private int operatingSystemField;
        
        private string versionNumberField;
        
        private bool requiredUpdateField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
        
        /// <remarks/>
        public string VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool RequiredUpdate {
            get {
                return this.requiredUpdateField;
            }
            set {
                this.requiredUpdateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserPatientAccessHistory {
        private int ageField;
        
        private int idField;
        
        private string usernameField;
        
        private string patientIDField;
        
        private string nHSNumberField;
        
        private string patientNameField;
        
        private string sexField;
        
        private System.Nullable<System.DateTime> doBField;
        
        private System.DateTime firstAccessedField;
        
        private System.Nullable<System.DateTime> lastAccessedField;
        
        private int issuingAuthorityField;
        
        /// <remarks/>
        public int Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
            }
        }
        
        /// <remarks/>
        public string NHSNumber {
            get {
                return this.nHSNumberField;
            }
            set {
                this.nHSNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PatientName {
            get {
                return this.patientNameField;
            }
            set {
                this.patientNameField = value;
            }
        }
        
        /// <remarks/>
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DoB {
            get {
                return this.doBField;
            }
            set {
                this.doBField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FirstAccessed {
            get {
                return this.firstAccessedField;
            }
            set {
                this.firstAccessedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastAccessed {
            get {
                return this.lastAccessedField;
            }
            set {
                this.lastAccessedField = value;
            }
        }
        
        /// <remarks/>
        public int IssuingAuthority {
            get {
                return this.issuingAuthorityField;
            }
            set {
                this.issuingAuthorityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MessageOfTheDay {
        private int idField;
        
        private string titleField;
        
        private string messageField;
        
        private System.DateTime startDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private string createdByField;
        
        private string removedByField;
        
        private System.Nullable<System.DateTime> lastEditedDateField;
        
        private string lastEditedByField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        public string RemovedBy {
            get {
                return this.removedByField;
            }
            set {
                this.removedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastEditedDate {
            get {
                return this.lastEditedDateField;
            }
            set {
                this.lastEditedDateField = value;
            }
        }
        
        /// <remarks/>
        public string LastEditedBy {
            get {
                return this.lastEditedByField;
            }
            set {
                this.lastEditedByField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class NotificationTimeSetting {
        private string usernameField;
        
        private bool alwaysOnField;
        
        private bool mondayOnField;
        
        private System.Nullable<long> mondayStartField;
        
        private System.Nullable<long> mondayEndField;
        
        private bool tuesdayOnField;
        
        private System.Nullable<long> tuesdayStartField;
        
        private System.Nullable<long> tuesdayEndField;
        
        private bool wednesdayOnField;
        
        private System.Nullable<long> wednesdayStartField;
        
        private System.Nullable<long> wednesdayEndField;
        
        private bool thursdayOnField;
        
        private System.Nullable<long> thursdayStartField;
        
        private System.Nullable<long> thursdayEndField;
        
        private bool fridayOnField;
        
        private System.Nullable<long> fridayStartField;
        
        private System.Nullable<long> fridayEndField;
        
        private bool saturdayOnField;
        
        private System.Nullable<long> saturdayStartField;
        
        private System.Nullable<long> saturdayEndField;
        
        private bool sundayOnField;
        
        private System.Nullable<long> sundayStartField;
        
        private System.Nullable<long> sundayEndField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public bool AlwaysOn {
            get {
                return this.alwaysOnField;
            }
            set {
                this.alwaysOnField = value;
            }
        }
        
        /// <remarks/>
        public bool MondayOn {
            get {
                return this.mondayOnField;
            }
            set {
                this.mondayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> MondayStart {
            get {
                return this.mondayStartField;
            }
            set {
                this.mondayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> MondayEnd {
            get {
                return this.mondayEndField;
            }
            set {
                this.mondayEndField = value;
            }
        }
        
        /// <remarks/>
        public bool TuesdayOn {
            get {
                return this.tuesdayOnField;
            }
            set {
                this.tuesdayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> TuesdayStart {
            get {
                return this.tuesdayStartField;
            }
            set {
                this.tuesdayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> TuesdayEnd {
            get {
                return this.tuesdayEndField;
            }
            set {
                this.tuesdayEndField = value;
            }
        }
        
        /// <remarks/>
        public bool WednesdayOn {
            get {
                return this.wednesdayOnField;
            }
            set {
                this.wednesdayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> WednesdayStart {
            get {
                return this.wednesdayStartField;
            }
            set {
                this.wednesdayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> WednesdayEnd {
            get {
                return this.wednesdayEndField;
            }
            set {
                this.wednesdayEndField = value;
            }
        }
        
        /// <remarks/>
        public bool ThursdayOn {
            get {
                return this.thursdayOnField;
            }
            set {
                this.thursdayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> ThursdayStart {
            get {
                return this.thursdayStartField;
            }
            set {
                this.thursdayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> ThursdayEnd {
            get {
                return this.thursdayEndField;
            }
            set {
                this.thursdayEndField = value;
            }
        }
        
        /// <remarks/>
        public bool FridayOn {
            get {
                return this.fridayOnField;
            }
            set {
                this.fridayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> FridayStart {
            get {
                return this.fridayStartField;
            }
            set {
                this.fridayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> FridayEnd {
            get {
                return this.fridayEndField;
            }
            set {
                this.fridayEndField = value;
            }
        }
        
        /// <remarks/>
        public bool SaturdayOn {
            get {
                return this.saturdayOnField;
            }
            set {
                this.saturdayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SaturdayStart {
            get {
                return this.saturdayStartField;
            }
            set {
                this.saturdayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SaturdayEnd {
            get {
                return this.saturdayEndField;
            }
            set {
                this.saturdayEndField = value;
            }
        }
        
        /// <remarks/>
        public bool SundayOn {
            get {
                return this.sundayOnField;
            }
            set {
                this.sundayOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SundayStart {
            get {
                return this.sundayStartField;
            }
            set {
                this.sundayStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SundayEnd {
            get {
                return this.sundayEndField;
            }
            set {
                this.sundayEndField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DocumentDetail {
        
        private System.Guid idField;
        
        private string gMCCodeField;
        
        private string contentField;
        
        private string typeCodeField;
        
        private bool draftField;
        
        private string sourceLHBField;

        private System.Guid documentIDField;
        
        private string authorField;
        
        private System.Guid superSessionSetIDField;
        
        private string mIMETypeField;
        
        private bool isSensitiveField;
        
        private System.DateTime documentDateTimeField;
        
        private bool searchableField;
        
        private int sequenceNumberField;
        
        private System.DateTime eventDateTimeField;
        
        private bool readOnlyField;
        
        private string versionDescriptionField;
        
        private string misfiledByField;
        
        private System.DateTime misfiledDateField;
        
        private string misfilingAcceptedByField;
        
        private System.DateTime misfilingAcceptedOnField;
        
        private string locationCodeField;
        
        private string titleField;
        
        private string thumbnailField;



        /// <remarks/>
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string GMCCode {
            get {
                return this.gMCCodeField;
            }
            set {
                this.gMCCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool Draft {
            get {
                return this.draftField;
            }
            set {
                this.draftField = value;
            }
        }
        
        /// <remarks/>
        public string SourceLHB {
            get {
                return this.sourceLHBField;
            }
            set {
                this.sourceLHBField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }
        
        /// <remarks/>
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SuperSessionSetID {
            get {
                return this.superSessionSetIDField;
            }
            set {
                this.superSessionSetIDField = value;
            }
        }
        
        /// <remarks/>
        public string MIMEType {
            get {
                return this.mIMETypeField;
            }
            set {
                this.mIMETypeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSensitive {
            get {
                return this.isSensitiveField;
            }
            set {
                this.isSensitiveField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DocumentDateTime {
            get {
                return this.documentDateTimeField;
            }
            set {
                this.documentDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool Searchable {
            get {
                return this.searchableField;
            }
            set {
                this.searchableField = value;
            }
        }
        
        /// <remarks/>
        public int SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EventDateTime {
            get {
                return this.eventDateTimeField;
            }
            set {
                this.eventDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
            }
        }
        
        /// <remarks/>
        public string VersionDescription {
            get {
                return this.versionDescriptionField;
            }
            set {
                this.versionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string MisfiledBy {
            get {
                return this.misfiledByField;
            }
            set {
                this.misfiledByField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime MisfiledDate {
            get {
                return this.misfiledDateField;
            }
            set {
                this.misfiledDateField = value;
            }
        }
        
        /// <remarks/>
        public string MisfilingAcceptedBy {
            get {
                return this.misfilingAcceptedByField;
            }
            set {
                this.misfilingAcceptedByField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime MisfilingAcceptedOn {
            get {
                return this.misfilingAcceptedOnField;
            }
            set {
                this.misfilingAcceptedOnField = value;
            }
        }
        
        /// <remarks/>
        public string LocationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EMPISearchCriteria {
        private string givenNameField;
        
        private string familyNameField;
        
        private System.DateTime dateOfBirthField;
        
        /// <remarks/>
        public string GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        /// <remarks/>
        public string FamilyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserSetting {
        private string usernameField;
        
        private int issuingAuthorityField;
        
        private System.Nullable<int> defaultPatientListTypeField;
        
        private System.Nullable<int> defaultResultListTypeField;
        
        private string defaultHospitalField;
        
        private string[] defaultSpecialtiesField;
        
        private string[] defaultConsultantsField;
        
        private string[] defaultWardsField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public int IssuingAuthority {
            get {
                return this.issuingAuthorityField;
            }
            set {
                this.issuingAuthorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DefaultPatientListType {
            get {
                return this.defaultPatientListTypeField;
            }
            set {
                this.defaultPatientListTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DefaultResultListType {
            get {
                return this.defaultResultListTypeField;
            }
            set {
                this.defaultResultListTypeField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultHospital {
            get {
                return this.defaultHospitalField;
            }
            set {
                this.defaultHospitalField = value;
            }
        }
        
        /// <remarks/>
        public string[] DefaultSpecialties {
            get {
                return this.defaultSpecialtiesField;
            }
            set {
                this.defaultSpecialtiesField = value;
            }
        }
        
        /// <remarks/>
        public string[] DefaultConsultants {
            get {
                return this.defaultConsultantsField;
            }
            set {
                this.defaultConsultantsField = value;
            }
        }
        
        /// <remarks/>
        public string[] DefaultWards {
            get {
                return this.defaultWardsField;
            }
            set {
                this.defaultWardsField = value;
            }
        }
    }
}

#pragma warning restore 1591
