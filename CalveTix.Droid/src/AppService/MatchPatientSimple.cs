namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MatchPatientSimple {
        
        private string firstNameField;
        
        private string surnameField;
        
        private string hospitalNumberField;
        
        private string nhsNumberField;
        
        private System.DateTime dateOfBirthField;
        
        private string genderField;
        
        private string addressLine1Field;
        
        private string postCodeField;
        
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
        
        public System.DateTime DateOfBirth {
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
        
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
    }
}
