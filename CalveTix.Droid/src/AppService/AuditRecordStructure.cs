namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.wales.nhs.uk/namespaces/MessageRelease2")]
    public class AuditRecordStructure {
        
        private TypeStructure actionTypeField;
        
        private CareAgentStructure actioneePersonField;
        
        private TypeStructure actioneeApplicationField;
        
        private System.DateTime dateTimeField;
        
        private string commentsField;
        
        public TypeStructure ActionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
            }
        }
        
        public CareAgentStructure ActioneePerson {
            get {
                return this.actioneePersonField;
            }
            set {
                this.actioneePersonField = value;
            }
        }
        
        public TypeStructure ActioneeApplication {
            get {
                return this.actioneeApplicationField;
            }
            set {
                this.actioneeApplicationField = value;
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
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}
