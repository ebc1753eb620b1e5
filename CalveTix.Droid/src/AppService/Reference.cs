namespace CalveTix.Droid.AppService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestReportHistoryItem))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RequestHistoryItem {
        
        private ResultDepartmentType departmentTypeField;
        
        private string specimenNumberField;
        
        private string dateReceivedField;
        
        private string timeReceivedField;
        
        private string dateCollectedField;
        
        private string testListField;
        
        private string clinicianField;
        
        private string sourceCodeField;
        
        private string sourceNameField;
        
        private string departmentField;
        
        private string siteField;
        
        private string departmentTypeDescriptionField;
        
        private string hospitalNumberField;
        
        private string surnameField;
        
        private string forenameField;
        
        private string dobField;
        
        private string genderField;
        
        private string nhsNumberField;
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string addressLine3Field;
        
        private string addressLine4Field;
        
        private string postcodeField;
        
        private string orderNumberField;
        
        private string resultsFlagField;
        
        private bool resultsAvailableField;
        
        private string resultsStatusField;
        
        private bool isSensitiveField;
        
        private string sensitiveStatusField;
        
        private string orgCodeField;
        
        private string clinicalDetailsField;
        
        private string authorisedByField;
        
        private int resultVersionField;
        
        private string specimenCommentField;
        
        private string reportCommentField;
        
        private string reportGroupField;
        
        private string antibioticTherapyField;
        
        private string labCodeField;
        
        private string departmentCodeField;
        
        private string displayCodeField;
        
        private bool hasAbnormalResultsField;
        
        private string patientNameField;
        
        private string observationRequestIdField;
        
        private string updatedDateTimeField;
        
        private string issuingAuthorityField;
        
        private string siteNameField;
        
        private string healthBoardField;
        
        private string departmentNameField;
        
        public ResultDepartmentType DepartmentType {
            get {
                return this.departmentTypeField;
            }
            set {
                this.departmentTypeField = value;
            }
        }
        
        public string SpecimenNumber {
            get {
                return this.specimenNumberField;
            }
            set {
                this.specimenNumberField = value;
            }
        }
        
        public string DateReceived {
            get {
                return this.dateReceivedField;
            }
            set {
                this.dateReceivedField = value;
            }
        }
        
        public string TimeReceived {
            get {
                return this.timeReceivedField;
            }
            set {
                this.timeReceivedField = value;
            }
        }
        
        public string DateCollected {
            get {
                return this.dateCollectedField;
            }
            set {
                this.dateCollectedField = value;
            }
        }
        
        public string TestList {
            get {
                return this.testListField;
            }
            set {
                this.testListField = value;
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
        
        public string SourceCode {
            get {
                return this.sourceCodeField;
            }
            set {
                this.sourceCodeField = value;
            }
        }
        
        public string SourceName {
            get {
                return this.sourceNameField;
            }
            set {
                this.sourceNameField = value;
            }
        }
        
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public string Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        public string DepartmentTypeDescription {
            get {
                return this.departmentTypeDescriptionField;
            }
            set {
                this.departmentTypeDescriptionField = value;
            }
        }
        
        public string HospitalNumber {
            get {
                return this.hospitalNumberField;
            }
            set {
                this.hospitalNumberField = value;
            }
        }
        
        public string Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        public string Forename {
            get {
                return this.forenameField;
            }
            set {
                this.forenameField = value;
            }
        }
        
        public string Dob {
            get {
                return this.dobField;
            }
            set {
                this.dobField = value;
            }
        }
        
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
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
        
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }
        
        public string AddressLine3 {
            get {
                return this.addressLine3Field;
            }
            set {
                this.addressLine3Field = value;
            }
        }
        
        public string AddressLine4 {
            get {
                return this.addressLine4Field;
            }
            set {
                this.addressLine4Field = value;
            }
        }
        
        public string Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        public string OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public string ResultsFlag {
            get {
                return this.resultsFlagField;
            }
            set {
                this.resultsFlagField = value;
            }
        }
        
        public bool ResultsAvailable {
            get {
                return this.resultsAvailableField;
            }
            set {
                this.resultsAvailableField = value;
            }
        }
        
        public string ResultsStatus {
            get {
                return this.resultsStatusField;
            }
            set {
                this.resultsStatusField = value;
            }
        }
        
        public bool IsSensitive {
            get {
                return this.isSensitiveField;
            }
            set {
                this.isSensitiveField = value;
            }
        }
        
        public string SensitiveStatus {
            get {
                return this.sensitiveStatusField;
            }
            set {
                this.sensitiveStatusField = value;
            }
        }
        
        public string OrgCode {
            get {
                return this.orgCodeField;
            }
            set {
                this.orgCodeField = value;
            }
        }
        
        public string ClinicalDetails {
            get {
                return this.clinicalDetailsField;
            }
            set {
                this.clinicalDetailsField = value;
            }
        }
        
        public string AuthorisedBy {
            get {
                return this.authorisedByField;
            }
            set {
                this.authorisedByField = value;
            }
        }
        
        public int ResultVersion {
            get {
                return this.resultVersionField;
            }
            set {
                this.resultVersionField = value;
            }
        }
        
        public string SpecimenComment {
            get {
                return this.specimenCommentField;
            }
            set {
                this.specimenCommentField = value;
            }
        }
        
        public string ReportComment {
            get {
                return this.reportCommentField;
            }
            set {
                this.reportCommentField = value;
            }
        }
        
        public string ReportGroup {
            get {
                return this.reportGroupField;
            }
            set {
                this.reportGroupField = value;
            }
        }
        
        public string AntibioticTherapy {
            get {
                return this.antibioticTherapyField;
            }
            set {
                this.antibioticTherapyField = value;
            }
        }
        
        public string LabCode {
            get {
                return this.labCodeField;
            }
            set {
                this.labCodeField = value;
            }
        }
        
        public string DepartmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        public string DisplayCode {
            get {
                return this.displayCodeField;
            }
            set {
                this.displayCodeField = value;
            }
        }
        
        public bool HasAbnormalResults {
            get {
                return this.hasAbnormalResultsField;
            }
            set {
                this.hasAbnormalResultsField = value;
            }
        }
        
        public string PatientName {
            get {
                return this.patientNameField;
            }
            set {
                this.patientNameField = value;
            }
        }
        
        public string ObservationRequestId {
            get {
                return this.observationRequestIdField;
            }
            set {
                this.observationRequestIdField = value;
            }
        }
        
        public string UpdatedDateTime {
            get {
                return this.updatedDateTimeField;
            }
            set {
                this.updatedDateTimeField = value;
            }
        }
        
        public string IssuingAuthority {
            get {
                return this.issuingAuthorityField;
            }
            set {
                this.issuingAuthorityField = value;
            }
        }
        
        public string SiteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }
        
        public string HealthBoard {
            get {
                return this.healthBoardField;
            }
            set {
                this.healthBoardField = value;
            }
        }
        
        public string DepartmentName {
            get {
                return this.departmentNameField;
            }
            set {
                this.departmentNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RequestReportHistoryItem : RequestHistoryItem {
        
        private string reportIdField;
        
        private string requestNumberField;
        
        private string assigningAuthorityField;
        
        private string subjectSiteField;
        
        private string subjectOrganisationField;
        
        private string providerDepartmentField;
        
        public string ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
            }
        }
        
        public string RequestNumber {
            get {
                return this.requestNumberField;
            }
            set {
                this.requestNumberField = value;
            }
        }
        
        public string AssigningAuthority {
            get {
                return this.assigningAuthorityField;
            }
            set {
                this.assigningAuthorityField = value;
            }
        }
        
        public string SubjectSite {
            get {
                return this.subjectSiteField;
            }
            set {
                this.subjectSiteField = value;
            }
        }
        
        public string SubjectOrganisation {
            get {
                return this.subjectOrganisationField;
            }
            set {
                this.subjectOrganisationField = value;
            }
        }
        
        public string ProviderDepartment {
            get {
                return this.providerDepartmentField;
            }
            set {
                this.providerDepartmentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ResultHistoryItem {
        
        private string resTextField;
        
        private string resTypeField;
        
        private int specCountField;
        
        private string unitsField;
        
        private string rangeField;
        
        private string cCountField;
        
        private string rCountField;
        
        private string flagField;
        
        private string statusDescriptionField;
        
        private string codeField;
        
        private string codeExpansionField;
        
        private string resField;
        
        private string labCodeField;
        
        private string departmentField;
        
        private string siteField;
        
        private string dateTimeUpdatedField;
        
        private string hiLoField;
        
        private string orgCodeField;
        
        private string observationRequestIdField;
        
        public string ResText {
            get {
                return this.resTextField;
            }
            set {
                this.resTextField = value;
            }
        }
        
        public string ResType {
            get {
                return this.resTypeField;
            }
            set {
                this.resTypeField = value;
            }
        }
        
        public int SpecCount {
            get {
                return this.specCountField;
            }
            set {
                this.specCountField = value;
            }
        }
        
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        public string Range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        public string CCount {
            get {
                return this.cCountField;
            }
            set {
                this.cCountField = value;
            }
        }
        
        public string RCount {
            get {
                return this.rCountField;
            }
            set {
                this.rCountField = value;
            }
        }
        
        public string Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        public string StatusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
            }
        }
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string CodeExpansion {
            get {
                return this.codeExpansionField;
            }
            set {
                this.codeExpansionField = value;
            }
        }
        
        public string Res {
            get {
                return this.resField;
            }
            set {
                this.resField = value;
            }
        }
        
        public string LabCode {
            get {
                return this.labCodeField;
            }
            set {
                this.labCodeField = value;
            }
        }
        
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public string Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        public string DateTimeUpdated {
            get {
                return this.dateTimeUpdatedField;
            }
            set {
                this.dateTimeUpdatedField = value;
            }
        }
        
        public string HiLo {
            get {
                return this.hiLoField;
            }
            set {
                this.hiLoField = value;
            }
        }
        
        public string OrgCode {
            get {
                return this.orgCodeField;
            }
            set {
                this.orgCodeField = value;
            }
        }
        
        public string ObservationRequestId {
            get {
                return this.observationRequestIdField;
            }
            set {
                this.observationRequestIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PatientIdentificationInformationStructure))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsignedNotificationStructure))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public abstract class PatientListClinicalSummary {
        
        private System.DateTime clinicalSummaryDateField;
        
        private string clinicalSummaryCommentsField;
        
        private string clinicalSummaryDocumentIdField;
        
        public System.DateTime ClinicalSummaryDate {
            get {
                return this.clinicalSummaryDateField;
            }
            set {
                this.clinicalSummaryDateField = value;
            }
        }
        
        public string ClinicalSummaryComments {
            get {
                return this.clinicalSummaryCommentsField;
            }
            set {
                this.clinicalSummaryCommentsField = value;
            }
        }
        
        public string ClinicalSummaryDocumentId {
            get {
                return this.clinicalSummaryDocumentIdField;
            }
            set {
                this.clinicalSummaryDocumentIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class UnsignedNotificationStructure : PatientListClinicalSummary {
        
        private CareAgentStructure clinicianField;
        
        private System.DateTime dateReceivedField;
        
        private bool dateReceivedFieldSpecified;
        
        private CareAgentStructure departmentField;
        
        private bool isSensitiveField;
        
        private bool isSensitiveFieldSpecified;
        
        private PatientIdentificationInformationStructure patientField;
        
        private int resultVersionField;
        
        private string sensitiveStatusField;
        
        private ServicePointStructure siteField;
        
        private IdentifierStructure specimenNumberField;
        
        private CareAgentStructure testPlacedByField;
        
        private string testsField;
        
        private System.DateTime timereceivedField;
        
        private bool timereceivedFieldSpecified;
        
        public CareAgentStructure Clinician {
            get {
                return this.clinicianField;
            }
            set {
                this.clinicianField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateReceived {
            get {
                return this.dateReceivedField;
            }
            set {
                this.dateReceivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateReceivedSpecified {
            get {
                return this.dateReceivedFieldSpecified;
            }
            set {
                this.dateReceivedFieldSpecified = value;
            }
        }
        
        public CareAgentStructure Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public bool IsSensitive {
            get {
                return this.isSensitiveField;
            }
            set {
                this.isSensitiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSensitiveSpecified {
            get {
                return this.isSensitiveFieldSpecified;
            }
            set {
                this.isSensitiveFieldSpecified = value;
            }
        }
        
        public PatientIdentificationInformationStructure Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
            }
        }
        
        public int ResultVersion {
            get {
                return this.resultVersionField;
            }
            set {
                this.resultVersionField = value;
            }
        }
        
        public string SensitiveStatus {
            get {
                return this.sensitiveStatusField;
            }
            set {
                this.sensitiveStatusField = value;
            }
        }
        
        public ServicePointStructure Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        public IdentifierStructure SpecimenNumber {
            get {
                return this.specimenNumberField;
            }
            set {
                this.specimenNumberField = value;
            }
        }
        
        public CareAgentStructure TestPlacedBy {
            get {
                return this.testPlacedByField;
            }
            set {
                this.testPlacedByField = value;
            }
        }
        
        public string Tests {
            get {
                return this.testsField;
            }
            set {
                this.testsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime Timereceived {
            get {
                return this.timereceivedField;
            }
            set {
                this.timereceivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimereceivedSpecified {
            get {
                return this.timereceivedFieldSpecified;
            }
            set {
                this.timereceivedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class PatientIdentificationInformationStructure : PatientListClinicalSummary {
        
        private IdentifierStructure[] patientIdentifierField;
        
        private PersonNameStructure nameField;
        
        private System.DateTime dateOfBirthField;
        
        private bool dateOfBirthFieldSpecified;
        
        private System.DateTime dateOfDeathField;
        
        private bool dateOfDeathFieldSpecified;
        
        private AddressStructure addressField;
        
        private TypeStructure sexField;
        
        [System.Xml.Serialization.XmlElementAttribute("PatientIdentifier")]
        public IdentifierStructure[] PatientIdentifier {
            get {
                return this.patientIdentifierField;
            }
            set {
                this.patientIdentifierField = value;
            }
        }
        
        public PersonNameStructure Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfBirthSpecified {
            get {
                return this.dateOfBirthFieldSpecified;
            }
            set {
                this.dateOfBirthFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfDeathSpecified {
            get {
                return this.dateOfDeathFieldSpecified;
            }
            set {
                this.dateOfDeathFieldSpecified = value;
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
        
        public TypeStructure Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class TestReportStructure {
        
        private IdentifierStructure testReportIdField;
        
        private IdentifierStructure specimenNumberField;
        
        private IdentifierStructure orderIdField;
        
        private TypeStructure reportTypeField;
        
        private CareAgentStructure requestingClinicianField;
        
        private ServicePointStructure requestingLocationField;
        
        private CareAgentStructure requestingOrganisationField;
        
        private CareAgentStructure testingDepartmentField;
        
        private CareAgentStructure testingOrganisationField;
        
        private PatientIdentificationInformationStructure patientField;
        
        private bool outstandingField;
        
        private bool supersededField;
        
        private bool signedOffField;
        
        private bool personalNotificationRequiredField;
        
        private CareAgentStructure personalNotificationRecipientField;
        
        private bool personalNotificationAcknowledgedField;
        
        private bool personalNotificationAcknowledgedFieldSpecified;
        
        private TypeStructure sensitivityField;
        
        private TypeStructure[] alertField;
        
        private AuditRecordStructure[] auditRecordField;
        
        private AnyXMLStructure documentField;
        
        private TypeStructure documentTypeField;
        
        public IdentifierStructure TestReportId {
            get {
                return this.testReportIdField;
            }
            set {
                this.testReportIdField = value;
            }
        }
        
        public IdentifierStructure SpecimenNumber {
            get {
                return this.specimenNumberField;
            }
            set {
                this.specimenNumberField = value;
            }
        }
        
        public IdentifierStructure OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public TypeStructure ReportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        
        public CareAgentStructure RequestingClinician {
            get {
                return this.requestingClinicianField;
            }
            set {
                this.requestingClinicianField = value;
            }
        }
        
        public ServicePointStructure RequestingLocation {
            get {
                return this.requestingLocationField;
            }
            set {
                this.requestingLocationField = value;
            }
        }
        
        public CareAgentStructure RequestingOrganisation {
            get {
                return this.requestingOrganisationField;
            }
            set {
                this.requestingOrganisationField = value;
            }
        }
        
        public CareAgentStructure TestingDepartment {
            get {
                return this.testingDepartmentField;
            }
            set {
                this.testingDepartmentField = value;
            }
        }
        
        public CareAgentStructure TestingOrganisation {
            get {
                return this.testingOrganisationField;
            }
            set {
                this.testingOrganisationField = value;
            }
        }
        
        public PatientIdentificationInformationStructure Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
            }
        }
        
        public bool Outstanding {
            get {
                return this.outstandingField;
            }
            set {
                this.outstandingField = value;
            }
        }
        
        public bool Superseded {
            get {
                return this.supersededField;
            }
            set {
                this.supersededField = value;
            }
        }
        
        public bool SignedOff {
            get {
                return this.signedOffField;
            }
            set {
                this.signedOffField = value;
            }
        }
        
        public bool PersonalNotificationRequired {
            get {
                return this.personalNotificationRequiredField;
            }
            set {
                this.personalNotificationRequiredField = value;
            }
        }
        
        public CareAgentStructure PersonalNotificationRecipient {
            get {
                return this.personalNotificationRecipientField;
            }
            set {
                this.personalNotificationRecipientField = value;
            }
        }
        
        public bool PersonalNotificationAcknowledged {
            get {
                return this.personalNotificationAcknowledgedField;
            }
            set {
                this.personalNotificationAcknowledgedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonalNotificationAcknowledgedSpecified {
            get {
                return this.personalNotificationAcknowledgedFieldSpecified;
            }
            set {
                this.personalNotificationAcknowledgedFieldSpecified = value;
            }
        }
        
        public TypeStructure Sensitivity {
            get {
                return this.sensitivityField;
            }
            set {
                this.sensitivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Alert")]
        public TypeStructure[] Alert {
            get {
                return this.alertField;
            }
            set {
                this.alertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuditRecord")]
        public AuditRecordStructure[] AuditRecord {
            get {
                return this.auditRecordField;
            }
            set {
                this.auditRecordField = value;
            }
        }
        
        public AnyXMLStructure Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        public TypeStructure DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
    }
}
