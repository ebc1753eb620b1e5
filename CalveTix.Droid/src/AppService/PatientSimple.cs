namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PatientSimple {
        
        private string hospitalNumberField;
        
        private int issuingAuthorityField;
        
        private string nhsNumberField;
        
        private string fullNameField;
        
        private string familyNameField;
        
        private string givenNameField;
        
        private System.DateTime dateOfBirthField;
        
        private System.DateTime dateOfDeathField;
        
        private string sexField;
        
        private string admittedSpecialtyField;
        
        private string wardField;
        
        private string wardCodeField;
        
        private string admittedClinicianField;
        
        private bool patientIsOnWatchListField;
        
        private bool hasTestResultsField;
        
        private bool hasToDosField;
        
        private bool hasNotificationsField;

        private bool toDoIsUrgentField;

        private bool toDoIsCriticalField;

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
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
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
        
        public string GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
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
        
        public string AdmittedSpecialty {
            get {
                return this.admittedSpecialtyField;
            }
            set {
                this.admittedSpecialtyField = value;
            }
        }
        
        public string Ward {
            get {
                return this.wardField;
            }
            set {
                this.wardField = value;
            }
        }
        
        public string WardCode {
            get {
                return this.wardCodeField;
            }
            set {
                this.wardCodeField = value;
            }
        }
        
        public string AdmittedClinician {
            get {
                return this.admittedClinicianField;
            }
            set {
                this.admittedClinicianField = value;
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
        
        public bool HasTestResults {
            get {
                return this.hasTestResultsField;
            }
            set {
                this.hasTestResultsField = value;
            }
        }
        
        public bool HasToDos {
            get {
                return this.hasToDosField;
            }
            set {
                this.hasToDosField = value;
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

        public bool ToDoIsUrgent {
            get {
                return this.toDoIsUrgentField;
            }
            set {
                this.toDoIsUrgentField = value;
            }
        }

        public bool ToDoIsCritical {
            get {
                return this.toDoIsCriticalField;
            }
            set {
                this.toDoIsCriticalField = value;
            }
        }
    }
}
