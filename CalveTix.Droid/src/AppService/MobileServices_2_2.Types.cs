namespace CalveTix.Droid.AppService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AuthorisationRequirements {
        
        private System.Guid authorisationIdField;
        
        private string azureTokenField;
        
        private int issuingAuthorityField;
        
        public System.Guid AuthorisationId {
            get {
                return this.authorisationIdField;
            }
            set {
                this.authorisationIdField = value;
            }
        }
        
        public string AzureToken {
            get {
                return this.azureTokenField;
            }
            set {
                this.azureTokenField = value;
            }
        }
        
        public int IssuingAuthority {
            get {
                return this.issuingAuthorityField;
            }
            set {
                this.issuingAuthorityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AuthorisationResult {
        
        private User userField;
        
        private System.Guid authorisationIDField;
        
        private System.DateTime dateField;
        
        private HealthBoard[] healthBoardsField;
        
        private ErrorDetail errorDetailField;
        
        public User User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public System.Guid AuthorisationID {
            get {
                return this.authorisationIDField;
            }
            set {
                this.authorisationIDField = value;
            }
        }
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public HealthBoard[] HealthBoards {
            get {
                return this.healthBoardsField;
            }
            set {
                this.healthBoardsField = value;
            }
        }
        
        public ErrorDetail ErrorDetail {
            get {
                return this.errorDetailField;
            }
            set {
                this.errorDetailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class User {
        
        private string usernameField;
        
        private string fullNameField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string jobDepartmentField;
        
        private string jobDescriptionField;
        
        private string emailField;
        
        private string gmcField;
        
        private bool superUserField;
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string JobDepartment {
            get {
                return this.jobDepartmentField;
            }
            set {
                this.jobDepartmentField = value;
            }
        }
        
        public string JobDescription {
            get {
                return this.jobDescriptionField;
            }
            set {
                this.jobDescriptionField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string GMC {
            get {
                return this.gmcField;
            }
            set {
                this.gmcField = value;
            }
        }
        
        public bool SuperUser {
            get {
                return this.superUserField;
            }
            set {
                this.superUserField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class HealthBoard {
        
        private int issuingAuthorityField;
        
        private string displayNameField;
        
        public int IssuingAuthority {
            get {
                return this.issuingAuthorityField;
            }
            set {
                this.issuingAuthorityField = value;
            }
        }
        
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ErrorDetail {
        
        private int errorCodeField;
        
        private string errorHeadingField;
        
        private string errorBodyField;
        
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string ErrorHeading {
            get {
                return this.errorHeadingField;
            }
            set {
                this.errorHeadingField = value;
            }
        }
        
        public string ErrorBody {
            get {
                return this.errorBodyField;
            }
            set {
                this.errorBodyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Patient {
        
        private string hospitalNumberField;
        
        private int issuingAuthorityField;
        
        private string nhsNumberField;
        
        private PatientIdentifier[] eMPIPatientIdentifiersField;
        
        private string givenNameField;
        
        private string familyNameField;
        
        private string titleField;
        
        private System.DateTime dateOfBirthField;
        
        private System.DateTime dateOfDeathField;
        
        private string sexField;
        
        private string[] addressField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string address3Field;
        
        private string address4Field;
        
        private string postCodeField;
        
        private AdmissionDetailsStructure[] admissionDetailsField;
        
        private PatientDemographicsStructure pASDemographicsField;
        
        private bool hasNotificationsField;
        
        private NotificationDetail[] notificationsField;
        
        private ToDoItem[] toDoItemsField;
        
        private PatientInformation[] patientInformationHistoryField;
        
        private bool patientIsOnWatchListField;
        
        public string HospitalNumber {
            get {
                return this.hospitalNumberField;
            }
            set {
                this.hospitalNumberField = value;
            }
        }
        
        public int IssuingAuthority {
            get {
                return this.issuingAuthorityField;
            }
            set {
                this.issuingAuthorityField = value;
            }
        }
        
        public string NhsNumber {
            get {
                return this.nhsNumberField;
            }
            set {
                this.nhsNumberField = value;
            }
        }
        
        public PatientIdentifier[] EMPIPatientIdentifiers {
            get {
                return this.eMPIPatientIdentifiersField;
            }
            set {
                this.eMPIPatientIdentifiersField = value;
            }
        }
        
        public string GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        public string FamilyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
        
        public System.DateTime DateOfDeath {
            get {
                return this.dateOfDeathField;
            }
            set {
                this.dateOfDeathField = value;
            }
        }
        
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        public string[] Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        public string Address3 {
            get {
                return this.address3Field;
            }
            set {
                this.address3Field = value;
            }
        }
        
        public string Address4 {
            get {
                return this.address4Field;
            }
            set {
                this.address4Field = value;
            }
        }
        
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        public AdmissionDetailsStructure[] AdmissionDetails {
            get {
                return this.admissionDetailsField;
            }
            set {
                this.admissionDetailsField = value;
            }
        }
        
        public PatientDemographicsStructure PASDemographics {
            get {
                return this.pASDemographicsField;
            }
            set {
                this.pASDemographicsField = value;
            }
        }
        
        public bool HasNotifications {
            get {
                return this.hasNotificationsField;
            }
            set {
                this.hasNotificationsField = value;
            }
        }
        
        public NotificationDetail[] Notifications {
            get {
                return this.notificationsField;
            }
            set {
                this.notificationsField = value;
            }
        }
        
        public ToDoItem[] ToDoItems {
            get {
                return this.toDoItemsField;
            }
            set {
                this.toDoItemsField = value;
            }
        }
        
        public PatientInformation[] PatientInformationHistory {
            get {
                return this.patientInformationHistoryField;
            }
            set {
                this.patientInformationHistoryField = value;
            }
        }
        
        public bool PatientIsOnWatchList {
            get {
                return this.patientIsOnWatchListField;
            }
            set {
                this.patientIsOnWatchListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PatientIdentifier {
        
        private PatientIdentifierValue identifierValueField;
        
        public PatientIdentifierValue identifierValue {
            get {
                return this.identifierValueField;
            }
            set {
                this.identifierValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PatientIdentifierValue {
        
        private IdentifierDomain domainForIdentifierField;
        
        private string identifierField;
        
        public IdentifierDomain domainForIdentifier {
            get {
                return this.domainForIdentifierField;
            }
            set {
                this.domainForIdentifierField = value;
            }
        }
        
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IdentifierDomain {
        
        private string domainNameField;
        
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PagedPatientList {
        
        private Patient[] patientsField;
        
        private PatientSimple[] patientsSimpleField;
        
        private int totalCountField;
        
        private bool moreAvailableField;
        
        public Patient[] Patients {
            get {
                return this.patientsField;
            }
            set {
                this.patientsField = value;
            }
        }
        
        public PatientSimple[] PatientsSimple {
            get {
                return this.patientsSimpleField;
            }
            set {
                this.patientsSimpleField = value;
            }
        }
        
        public int TotalCount {
            get {
                return this.totalCountField;
            }
            set {
                this.totalCountField = value;
            }
        }
        
        public bool MoreAvailable {
            get {
                return this.moreAvailableField;
            }
            set {
                this.moreAvailableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class NotificationDetail {
        
        private string reportIDField;
        
        private string[] testsField;
        
        private string[] departmentsField;
        
        private System.DateTime reportDateField;
        
        private bool isRequestField;
        
        public string ReportID {
            get {
                return this.reportIDField;
            }
            set {
                this.reportIDField = value;
            }
        }
        
        public string[] Tests {
            get {
                return this.testsField;
            }
            set {
                this.testsField = value;
            }
        }
        
        public string[] Departments {
            get {
                return this.departmentsField;
            }
            set {
                this.departmentsField = value;
            }
        }
        
        public System.DateTime ReportDate {
            get {
                return this.reportDateField;
            }
            set {
                this.reportDateField = value;
            }
        }
        
        public bool IsRequest {
            get {
                return this.isRequestField;
            }
            set {
                this.isRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PASEntities {
        
        private Hospital[] hospitalsField;
        
        private Specialty[] specialtiesField;
        
        public Hospital[] Hospitals {
            get {
                return this.hospitalsField;
            }
            set {
                this.hospitalsField = value;
            }
        }
        
        public Specialty[] Specialties {
            get {
                return this.specialtiesField;
            }
            set {
                this.specialtiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Clinician))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Specialty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ward))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Hospital))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PASEntity {
        
        private string codeField;
        
        private string descriptionField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Hospital : PASEntity {
        
        private Ward[] wardsField;
        
        public Ward[] Wards {
            get {
                return this.wardsField;
            }
            set {
                this.wardsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ward : PASEntity {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Specialty : PASEntity {
        
        private Clinician[] cliniciansField;
        
        public Clinician[] Clinicians {
            get {
                return this.cliniciansField;
            }
            set {
                this.cliniciansField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Clinician : PASEntity {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ToDoCategory {
        
        private int idField;
        
        private string nameField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DocumentType {
        
        private string renderCodeField;
        
        private string titleField;
        
        private int groupIDField;
        
        private string eFormsURLField;
        
        public string RenderCode {
            get {
                return this.renderCodeField;
            }
            set {
                this.renderCodeField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public int GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        public string EFormsURL {
            get {
                return this.eFormsURLField;
            }
            set {
                this.eFormsURLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PickerItem {
        
        private string codeField;
        
        private string descriptionField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ErrorLog {
        
        private string pageField;
        
        private string messageField;
        
        private string stackTraceField;
        
        private System.DateTime dateTimeField;
        
        public string Page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public string StackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }
        
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ReferenceData {
        
        private int idField;
        
        private string valueField;
        
        private string textField;
        
        private string typeField;
        
        private System.Nullable<int> orderField;
        
        private int organisationIDField;
        
        private bool activeField;
        
        private bool defaultField;
        
        private string parentValueField;
        
        private string empiValueField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public int OrganisationID {
            get {
                return this.organisationIDField;
            }
            set {
                this.organisationIDField = value;
            }
        }
        
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        public string ParentValue {
            get {
                return this.parentValueField;
            }
            set {
                this.parentValueField = value;
            }
        }
        
        public string EmpiValue {
            get {
                return this.empiValueField;
            }
            set {
                this.empiValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class NotificationSetting {
        
        private string usernameField;
        
        private bool preliminaryField;
        
        private bool inProgressField;
        
        private bool pOCTField;
        
        private bool authorisedField;
        
        private bool underReviewField;
        
        private bool updatedField;
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public bool Preliminary {
            get {
                return this.preliminaryField;
            }
            set {
                this.preliminaryField = value;
            }
        }
        
        public bool InProgress {
            get {
                return this.inProgressField;
            }
            set {
                this.inProgressField = value;
            }
        }
        
        public bool POCT {
            get {
                return this.pOCTField;
            }
            set {
                this.pOCTField = value;
            }
        }
        
        public bool Authorised {
            get {
                return this.authorisedField;
            }
            set {
                this.authorisedField = value;
            }
        }
        
        public bool UnderReview {
            get {
                return this.underReviewField;
            }
            set {
                this.underReviewField = value;
            }
        }
        
        public bool Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RequestResultResponse {
        
        private RequestReportGridItem[] requestsField;
        
        private TestResult[] resultsField;
        
        private RequestResultItemSimple[] requestsSimpleField;
        
        private RequestResultItemSimple[] resultsSimpleField;
        
        public RequestReportGridItem[] Requests {
            get {
                return this.requestsField;
            }
            set {
                this.requestsField = value;
            }
        }
        
        public TestResult[] Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        public RequestResultItemSimple[] RequestsSimple {
            get {
                return this.requestsSimpleField;
            }
            set {
                this.requestsSimpleField = value;
            }
        }
        
        public RequestResultItemSimple[] ResultsSimple {
            get {
                return this.resultsSimpleField;
            }
            set {
                this.resultsSimpleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RequestReportGridItem : RequestResultGridItem {
        
        private long reportIdField;
        
        private System.Nullable<long> requestNumberField;
        
        public long ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> RequestNumber {
            get {
                return this.requestNumberField;
            }
            set {
                this.requestNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TestResult : RequestResultGridItem {
        
        private long reportIdField;
        
        private System.Nullable<long> requestNumberField;
        
        private TestReportStructure testReportDetailsField;
        
        public long ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> RequestNumber {
            get {
                return this.requestNumberField;
            }
            set {
                this.requestNumberField = value;
            }
        }
        
        public TestReportStructure TestReportDetails {
            get {
                return this.testReportDetailsField;
            }
            set {
                this.testReportDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnhancedTestResult {
        
        private RequestHistoryItem headerField;
        
        private ResultHistoryItem[] itemsField;
        
        private TestReportStructure testReportDetailsField;
        
        private bool canSignOffField;
        
        private string publisherField;
        
        public RequestHistoryItem Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        public ResultHistoryItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public TestReportStructure TestReportDetails {
            get {
                return this.testReportDetailsField;
            }
            set {
                this.testReportDetailsField = value;
            }
        }
        
        public bool CanSignOff {
            get {
                return this.canSignOffField;
            }
            set {
                this.canSignOffField = value;
            }
        }
        
        public string Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ClinicalObservationItem {
        
        private string parentObservationActIdField;
        
        private string observationActTypeField;
        
        private string observationActValueField;
        
        private string observationActTerminologyTypeField;
        
        private string termField;
        
        public string ParentObservationActId {
            get {
                return this.parentObservationActIdField;
            }
            set {
                this.parentObservationActIdField = value;
            }
        }
        
        public string ObservationActType {
            get {
                return this.observationActTypeField;
            }
            set {
                this.observationActTypeField = value;
            }
        }
        
        public string ObservationActValue {
            get {
                return this.observationActValueField;
            }
            set {
                this.observationActValueField = value;
            }
        }
        
        public string ObservationActTerminologyType {
            get {
                return this.observationActTerminologyTypeField;
            }
            set {
                this.observationActTerminologyTypeField = value;
            }
        }
        
        public string Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WRRSRequest {
        
        private Patient patientField;
        
        private string[] requestedTestsField;
        
        private string priorityField;
        
        private string typeField;
        
        private string reasonForRequestField;
        
        private string requestingLocationField;
        
        private Encounter encounterField;
        
        private User userField;
        
        public Patient Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
            }
        }
        
        public string[] RequestedTests {
            get {
                return this.requestedTestsField;
            }
            set {
                this.requestedTestsField = value;
            }
        }
        
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string ReasonForRequest {
            get {
                return this.reasonForRequestField;
            }
            set {
                this.reasonForRequestField = value;
            }
        }
        
        public string RequestingLocation {
            get {
                return this.requestingLocationField;
            }
            set {
                this.requestingLocationField = value;
            }
        }
        
        public Encounter Encounter {
            get {
                return this.encounterField;
            }
            set {
                this.encounterField = value;
            }
        }
        
        public User User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Encounter {
        
        private string wardField;
        
        private string clinicianField;
        
        private string specialtyField;
        
        public string Ward {
            get {
                return this.wardField;
            }
            set {
                this.wardField = value;
            }
        }
        
        public string Clinician {
            get {
                return this.clinicianField;
            }
            set {
                this.clinicianField = value;
            }
        }
        
        public string Specialty {
            get {
                return this.specialtyField;
            }
            set {
                this.specialtyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class BaseResponseBodyOfResultHistoryItemDataRow {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class TypeStructure {
        
        private string typeIdField;
        
        private string domainField;
        
        private string rubricField;
        
        public string TypeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }
        
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        public string Rubric {
            get {
                return this.rubricField;
            }
            set {
                this.rubricField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class IdentifierStructure {
        
        private string domainField;
        
        private string domainIdField;
        
        private string idTypeField;
        
        private string valueField;
        
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        public string DomainId {
            get {
                return this.domainIdField;
            }
            set {
                this.domainIdField = value;
            }
        }
        
        public string IdType {
            get {
                return this.idTypeField;
            }
            set {
                this.idTypeField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class ContactInformationStructure {
        
        private TypeStructure contactInformationTypeField;
        
        private string dataField;
        
        public TypeStructure ContactInformationType {
            get {
                return this.contactInformationTypeField;
            }
            set {
                this.contactInformationTypeField = value;
            }
        }
        
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class GPStructure {
        
        private CareAgentStructure clinicianField;
        
        private CareAgentStructure[] practiceField;
        
        public CareAgentStructure Clinician {
            get {
                return this.clinicianField;
            }
            set {
                this.clinicianField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Practice")]
        public CareAgentStructure[] Practice {
            get {
                return this.practiceField;
            }
            set {
                this.practiceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class ServicePointStructure {
        
        private IdentifierStructure servicePointIdField;
        
        private TypeStructure servicePointTypeField;
        
        private TypeStructure servicePointSubtypeField;
        
        private AddressStructure addressField;
        
        public IdentifierStructure ServicePointId {
            get {
                return this.servicePointIdField;
            }
            set {
                this.servicePointIdField = value;
            }
        }
        
        public TypeStructure ServicePointType {
            get {
                return this.servicePointTypeField;
            }
            set {
                this.servicePointTypeField = value;
            }
        }
        
        public TypeStructure ServicePointSubtype {
            get {
                return this.servicePointSubtypeField;
            }
            set {
                this.servicePointSubtypeField = value;
            }
        }
        
        public AddressStructure Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class AnyXMLStructure {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class InPatientLocationStructure {
        
        private TypeStructure hospitalField;
        
        private TypeStructure wardField;
        
        private TypeStructure bedField;
        
        public TypeStructure Hospital {
            get {
                return this.hospitalField;
            }
            set {
                this.hospitalField = value;
            }
        }
        
        public TypeStructure Ward {
            get {
                return this.wardField;
            }
            set {
                this.wardField = value;
            }
        }
        
        public TypeStructure Bed {
            get {
                return this.bedField;
            }
            set {
                this.bedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public partial class AdmissionDetailsStructure {
        
        private IdentifierStructure pathwayIdentifierField;
        
        private IdentifierStructure spellNumberField;
        
        private System.DateTime admissionDateField;
        
        private bool admissionDateFieldSpecified;
        
        private System.DateTime expectedDischargeDateField;
        
        private bool expectedDischargeDateFieldSpecified;
        
        private System.DateTime actualDischargeDateField;
        
        private bool actualDischargeDateFieldSpecified;
        
        private System.DateTime plannedDischargeDateField;
        
        private bool plannedDischargeDateFieldSpecified;
        
        private System.DateTime lastTransferDateField;
        
        private bool lastTransferDateFieldSpecified;
        
        private string consultantField;
        
        private string consultantCodeField;
        
        private string consultantProfessionalCodeField;
        
        private string specialtyField;
        
        private string specialtyCodeField;
        
        private InPatientLocationStructure inPatientLocationField;
        
        private TypeStructure sourceOfAdmissionField;
        
        private TypeStructure admissionMethodField;
        
        private TypeStructure intendedManagementField;
        
        private TypeStructure[] intendedProcedureField;
        
        private bool medicallyFitForDischargeField;
        
        private bool medicallyFitForDischargeFieldSpecified;
        
        private System.DateTime medicallyFitForDischargeDateField;
        
        private bool medicallyFitForDischargeDateFieldSpecified;
        
        private string admissionCommentsField;
        
        private AdmissionDetailsType admissionTypeField;
        
        public IdentifierStructure PathwayIdentifier {
            get {
                return this.pathwayIdentifierField;
            }
            set {
                this.pathwayIdentifierField = value;
            }
        }
        
        public IdentifierStructure SpellNumber {
            get {
                return this.spellNumberField;
            }
            set {
                this.spellNumberField = value;
            }
        }
        
        public System.DateTime AdmissionDate {
            get {
                return this.admissionDateField;
            }
            set {
                this.admissionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdmissionDateSpecified {
            get {
                return this.admissionDateFieldSpecified;
            }
            set {
                this.admissionDateFieldSpecified = value;
            }
        }
        
        public System.DateTime ExpectedDischargeDate {
            get {
                return this.expectedDischargeDateField;
            }
            set {
                this.expectedDischargeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedDischargeDateSpecified {
            get {
                return this.expectedDischargeDateFieldSpecified;
            }
            set {
                this.expectedDischargeDateFieldSpecified = value;
            }
        }
        
        public System.DateTime ActualDischargeDate {
            get {
                return this.actualDischargeDateField;
            }
            set {
                this.actualDischargeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualDischargeDateSpecified {
            get {
                return this.actualDischargeDateFieldSpecified;
            }
            set {
                this.actualDischargeDateFieldSpecified = value;
            }
        }
        
        public System.DateTime PlannedDischargeDate {
            get {
                return this.plannedDischargeDateField;
            }
            set {
                this.plannedDischargeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlannedDischargeDateSpecified {
            get {
                return this.plannedDischargeDateFieldSpecified;
            }
            set {
                this.plannedDischargeDateFieldSpecified = value;
            }
        }
        
        public System.DateTime LastTransferDate {
            get {
                return this.lastTransferDateField;
            }
            set {
                this.lastTransferDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastTransferDateSpecified {
            get {
                return this.lastTransferDateFieldSpecified;
            }
            set {
                this.lastTransferDateFieldSpecified = value;
            }
        }
        
        public string Consultant {
            get {
                return this.consultantField;
            }
            set {
                this.consultantField = value;
            }
        }
        
        public string ConsultantCode {
            get {
                return this.consultantCodeField;
            }
            set {
                this.consultantCodeField = value;
            }
        }
        
        public string ConsultantProfessionalCode {
            get {
                return this.consultantProfessionalCodeField;
            }
            set {
                this.consultantProfessionalCodeField = value;
            }
        }
        
        public string Specialty {
            get {
                return this.specialtyField;
            }
            set {
                this.specialtyField = value;
            }
        }
        
        public string SpecialtyCode {
            get {
                return this.specialtyCodeField;
            }
            set {
                this.specialtyCodeField = value;
            }
        }
        
        public InPatientLocationStructure InPatientLocation {
            get {
                return this.inPatientLocationField;
            }
            set {
                this.inPatientLocationField = value;
            }
        }
        
        public TypeStructure SourceOfAdmission {
            get {
                return this.sourceOfAdmissionField;
            }
            set {
                this.sourceOfAdmissionField = value;
            }
        }
        
        public TypeStructure AdmissionMethod {
            get {
                return this.admissionMethodField;
            }
            set {
                this.admissionMethodField = value;
            }
        }
        
        public TypeStructure IntendedManagement {
            get {
                return this.intendedManagementField;
            }
            set {
                this.intendedManagementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IntendedProcedure")]
        public TypeStructure[] IntendedProcedure {
            get {
                return this.intendedProcedureField;
            }
            set {
                this.intendedProcedureField = value;
            }
        }
        
        public bool MedicallyFitForDischarge {
            get {
                return this.medicallyFitForDischargeField;
            }
            set {
                this.medicallyFitForDischargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MedicallyFitForDischargeSpecified {
            get {
                return this.medicallyFitForDischargeFieldSpecified;
            }
            set {
                this.medicallyFitForDischargeFieldSpecified = value;
            }
        }
        
        public System.DateTime MedicallyFitForDischargeDate {
            get {
                return this.medicallyFitForDischargeDateField;
            }
            set {
                this.medicallyFitForDischargeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MedicallyFitForDischargeDateSpecified {
            get {
                return this.medicallyFitForDischargeDateFieldSpecified;
            }
            set {
                this.medicallyFitForDischargeDateFieldSpecified = value;
            }
        }
        
        public string AdmissionComments {
            get {
                return this.admissionCommentsField;
            }
            set {
                this.admissionCommentsField = value;
            }
        }
        
        public AdmissionDetailsType AdmissionType {
            get {
                return this.admissionTypeField;
            }
            set {
                this.admissionTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum OperatingSystem {
        iOS,
        Android,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public enum AdmissionDetailsType {
        Current,
        Previous,
        Scheduled,
        EmergencyScheduled,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ResultDepartmentType {
        Pathology,
        Radiology,
    }
}
