namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class PatientInformation {
        
        private int idField;
        
        private string patientIDField;
        
        private string textField;
        
        private System.DateTime addedDateField;
        
        private string authorField;
        
        private string authorDisplayNameField;
        
        private int issuingAuthorityField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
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
        
        public System.DateTime AddedDate {
            get {
                return this.addedDateField;
            }
            set {
                this.addedDateField = value;
            }
        }
        
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        public string AuthorDisplayName {
            get {
                return this.authorDisplayNameField;
            }
            set {
                this.authorDisplayNameField = value;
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
}
