namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ScreenshotAudit {
        
        private int idField;
        
        private string usernameField;
        
        private string userDisplayNameField;
        
        private string pageTitleField;
        
        private System.DateTime dateTimeTakenField;
        
        private bool imageDeletedField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string UserDisplayName {
            get {
                return this.userDisplayNameField;
            }
            set {
                this.userDisplayNameField = value;
            }
        }
        
        public string PageTitle {
            get {
                return this.pageTitleField;
            }
            set {
                this.pageTitleField = value;
            }
        }
        
        public System.DateTime DateTimeTaken {
            get {
                return this.dateTimeTakenField;
            }
            set {
                this.dateTimeTakenField = value;
            }
        }
        
        public bool ImageDeleted {
            get {
                return this.imageDeletedField;
            }
            set {
                this.imageDeletedField = value;
            }
        }
    }
}
