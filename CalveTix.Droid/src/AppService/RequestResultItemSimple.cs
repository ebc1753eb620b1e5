namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RequestResultItemSimple {
        
        private MatchPatientSimple matchPatientField;
        
        private string detailsField;
        
        private bool isAbnormalResultField;
        
        private bool isNewResultField;
        
        private bool isSensitiveField;
        
        private bool isSignedOffField;
        
        private System.DateTime dateOfBirthField;
        
        private long reportIdField;
        
        private string reportIdStringField;
        
        private string idField;
        
        private string departmentField;
        
        private string locationField;
        
        private string requestorField;
        
        private string displayDateField;
        
        public MatchPatientSimple MatchPatient {
            get {
                return this.matchPatientField;
            }
            set {
                this.matchPatientField = value;
            }
        }
        
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        public bool IsAbnormalResult {
            get {
                return this.isAbnormalResultField;
            }
            set {
                this.isAbnormalResultField = value;
            }
        }
        
        public bool IsNewResult {
            get {
                return this.isNewResultField;
            }
            set {
                this.isNewResultField = value;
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
        
        public bool IsSignedOff {
            get {
                return this.isSignedOffField;
            }
            set {
                this.isSignedOffField = value;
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
        
        public long ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
            }
        }
        
        public string ReportIdString {
            get {
                return this.reportIdStringField;
            }
            set {
                this.reportIdStringField = value;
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
        
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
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
        
        public string Requestor {
            get {
                return this.requestorField;
            }
            set {
                this.requestorField = value;
            }
        }
        
        public string DisplayDate {
            get {
                return this.displayDateField;
            }
            set {
                this.displayDateField = value;
            }
        }
    }
}
