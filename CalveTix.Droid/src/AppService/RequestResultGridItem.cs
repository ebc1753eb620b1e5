namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestReportGridItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestResult))]
    public class RequestResultGridItem {
        
        private string notificationIconField;
        
        private string idField;
        
        private string typeField;
        
        private string dateField;
        
        private string expectedDateField;
        
        private string labelField;
        
        private bool isSensitiveField;
        
        private string sensitiveStatusField;
        
        private string statusDescriptionField;
        
        private string departmentField;
        
        private string siteField;
        
        private string clinicianField;
        
        private string locationField;
        
        private string orgCodeField;
        
        private string hospitalNumberField;
        
        private string nhsNumberField;
        
        private string firstNameField;
        
        private string surnameField;
        
        private string dateOfBirthField;
        
        private string genderField;
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string addressLine3Field;
        
        private string addressLine4Field;
        
        private string postcodeField;
        
        private string departmentTypeDescriptionField;
        
        private bool hasAbnormalResultsField;
        
        private int resultVersionField;
        
        public string NotificationIcon {
            get {
                return this.notificationIconField;
            }
            set {
                this.notificationIconField = value;
            }
        }
        
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string ExpectedDate {
            get {
                return this.expectedDateField;
            }
            set {
                this.expectedDateField = value;
            }
        }
        
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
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
        
        public string StatusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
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
        
        public string Clinician {
            get {
                return this.clinicianField;
            }
            set {
                this.clinicianField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        public string HospitalNumber {
            get {
                return this.hospitalNumberField;
            }
            set {
                this.hospitalNumberField = value;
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
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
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
        
        public string DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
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
        
        public string DepartmentTypeDescription {
            get {
                return this.departmentTypeDescriptionField;
            }
            set {
                this.departmentTypeDescriptionField = value;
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
        
        public int ResultVersion {
            get {
                return this.resultVersionField;
            }
            set {
                this.resultVersionField = value;
            }
        }
    }
}
