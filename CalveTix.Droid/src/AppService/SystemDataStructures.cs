namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class PatientDemographicsStructure {
        
        private IdentifierStructure[] patientIdentifierField;
        
        private PersonNameStructure[] nameField;
        
        private System.DateTime dateOfBirthField;
        
        private bool dateOfBirthFieldSpecified;
        
        private TypeStructure sexField;
        
        private AddressStructure[] addressField;
        
        private ContactInformationStructure[] contactInformationField;
        
        private TypeStructure maritalStatusField;
        
        private TypeStructure nationalityField;
        
        private TypeStructure preferredLanguageField;
        
        private TypeStructure overseasStatusField;
        
        private TypeStructure ethnicOriginField;
        
        private bool registeredDisabledField;
        
        private bool registeredDisabledFieldSpecified;
        
        private TypeStructure religionField;
        
        private TypeStructure occupationField;
        
        private PersonNextOfKinStructure nextOfKinField;
        
        private PersonNextOfKinStructure keyContactField;
        
        private CareAgentStructure carerField;
        
        private CareAgentStructure careAuthorityForResidentAddressField;
        
        private GPStructure gpField;
        
        private CareAgentStructure dentistField;
        
        private bool isStaffField;
        
        private bool isStaffFieldSpecified;
        
        private System.DateTime dateOfDeathField;
        
        private bool dateOfDeathFieldSpecified;
        
        private System.DateTime deathNotificationDateField;
        
        private bool deathNotificationDateFieldSpecified;
        
        private CareAgentStructure notifierOfDeathField;
        
        private System.DateTime lastUpdatedField;
        
        private bool lastUpdatedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("PatientIdentifier")]
        public IdentifierStructure[] PatientIdentifier {
            get {
                return this.patientIdentifierField;
            }
            set {
                this.patientIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public PersonNameStructure[] Name {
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
        
        public TypeStructure Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        public AddressStructure[] Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ContactInformation")]
        public ContactInformationStructure[] ContactInformation {
            get {
                return this.contactInformationField;
            }
            set {
                this.contactInformationField = value;
            }
        }
        
        public TypeStructure MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }
        
        public TypeStructure Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }
        
        public TypeStructure PreferredLanguage {
            get {
                return this.preferredLanguageField;
            }
            set {
                this.preferredLanguageField = value;
            }
        }
        
        public TypeStructure OverseasStatus {
            get {
                return this.overseasStatusField;
            }
            set {
                this.overseasStatusField = value;
            }
        }
        
        public TypeStructure EthnicOrigin {
            get {
                return this.ethnicOriginField;
            }
            set {
                this.ethnicOriginField = value;
            }
        }
        
        public bool RegisteredDisabled {
            get {
                return this.registeredDisabledField;
            }
            set {
                this.registeredDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegisteredDisabledSpecified {
            get {
                return this.registeredDisabledFieldSpecified;
            }
            set {
                this.registeredDisabledFieldSpecified = value;
            }
        }
        
        public TypeStructure Religion {
            get {
                return this.religionField;
            }
            set {
                this.religionField = value;
            }
        }
        
        public TypeStructure Occupation {
            get {
                return this.occupationField;
            }
            set {
                this.occupationField = value;
            }
        }
        
        public PersonNextOfKinStructure NextOfKin {
            get {
                return this.nextOfKinField;
            }
            set {
                this.nextOfKinField = value;
            }
        }
        
        public PersonNextOfKinStructure KeyContact {
            get {
                return this.keyContactField;
            }
            set {
                this.keyContactField = value;
            }
        }
        
        public CareAgentStructure Carer {
            get {
                return this.carerField;
            }
            set {
                this.carerField = value;
            }
        }
        
        public CareAgentStructure CareAuthorityForResidentAddress {
            get {
                return this.careAuthorityForResidentAddressField;
            }
            set {
                this.careAuthorityForResidentAddressField = value;
            }
        }
        
        public GPStructure GP {
            get {
                return this.gpField;
            }
            set {
                this.gpField = value;
            }
        }
        
        public CareAgentStructure Dentist {
            get {
                return this.dentistField;
            }
            set {
                this.dentistField = value;
            }
        }
        
        public bool IsStaff {
            get {
                return this.isStaffField;
            }
            set {
                this.isStaffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStaffSpecified {
            get {
                return this.isStaffFieldSpecified;
            }
            set {
                this.isStaffFieldSpecified = value;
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
        
        public System.DateTime DeathNotificationDate {
            get {
                return this.deathNotificationDateField;
            }
            set {
                this.deathNotificationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeathNotificationDateSpecified {
            get {
                return this.deathNotificationDateFieldSpecified;
            }
            set {
                this.deathNotificationDateFieldSpecified = value;
            }
        }
        
        public CareAgentStructure NotifierOfDeath {
            get {
                return this.notifierOfDeathField;
            }
            set {
                this.notifierOfDeathField = value;
            }
        }
        
        public System.DateTime LastUpdated {
            get {
                return this.lastUpdatedField;
            }
            set {
                this.lastUpdatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdatedSpecified {
            get {
                return this.lastUpdatedFieldSpecified;
            }
            set {
                this.lastUpdatedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class PersonNameStructure {
        
        private string givenNameField;
        
        private string familyNameField;
        
        private string otherNamesField;
        
        private string knownAsField;
        
        private TypeStructure titleField;
        
        private TypeStructure typeField;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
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
        
        public string OtherNames {
            get {
                return this.otherNamesField;
            }
            set {
                this.otherNamesField = value;
            }
        }
        
        public string KnownAs {
            get {
                return this.knownAsField;
            }
            set {
                this.knownAsField = value;
            }
        }
        
        public TypeStructure Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public TypeStructure Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class AddressStructure {
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string addressLine3Field;
        
        private string addressLine4Field;
        
        private string postcodeField;
        
        private TypeStructure typeField;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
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
        
        public TypeStructure Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class PersonNextOfKinStructure {
        
        private PersonNameStructure nameField;
        
        private AddressStructure addressField;
        
        private ContactInformationStructure[] contactInformationField;
        
        private TypeStructure relationshipField;
        
        private bool consentToInformField;
        
        private bool consentToInformFieldSpecified;
        
        public PersonNameStructure Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ContactInformation")]
        public ContactInformationStructure[] ContactInformation {
            get {
                return this.contactInformationField;
            }
            set {
                this.contactInformationField = value;
            }
        }
        
        public TypeStructure Relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
        public bool ConsentToInform {
            get {
                return this.consentToInformField;
            }
            set {
                this.consentToInformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsentToInformSpecified {
            get {
                return this.consentToInformFieldSpecified;
            }
            set {
                this.consentToInformFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class CareAgentStructure {
        
        private IdentifierStructure identifierField;
        
        private PersonNameStructure personNameField;
        
        private IdentifierStructure personProfessionalCodeField;
        
        private string organisationNameField;
        
        private TypeStructure roleTypeField;
        
        private TypeStructure roleSubtypeField;
        
        private AddressStructure addressField;
        
        private ContactInformationStructure[] contactInformationField;
        
        private bool consentToInformField;
        
        private bool consentToInformFieldSpecified;
        
        public IdentifierStructure Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        public PersonNameStructure PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        public IdentifierStructure PersonProfessionalCode {
            get {
                return this.personProfessionalCodeField;
            }
            set {
                this.personProfessionalCodeField = value;
            }
        }
        
        public string OrganisationName {
            get {
                return this.organisationNameField;
            }
            set {
                this.organisationNameField = value;
            }
        }
        
        public TypeStructure RoleType {
            get {
                return this.roleTypeField;
            }
            set {
                this.roleTypeField = value;
            }
        }
        
        public TypeStructure RoleSubtype {
            get {
                return this.roleSubtypeField;
            }
            set {
                this.roleSubtypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ContactInformation")]
        public ContactInformationStructure[] ContactInformation {
            get {
                return this.contactInformationField;
            }
            set {
                this.contactInformationField = value;
            }
        }
        
        public bool ConsentToInform {
            get {
                return this.consentToInformField;
            }
            set {
                this.consentToInformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsentToInformSpecified {
            get {
                return this.consentToInformFieldSpecified;
            }
            set {
                this.consentToInformFieldSpecified = value;
            }
        }
    }
}
