namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class ToDoItem {
        
        private int idField;
        
        private System.Guid masterIDField;
        
        private int issuingAuthorityField;
        
        private string patientIDField;
        
        private int categoryIDField;
        
        private string categoryTextField;
        
        private string textField;
        
        private System.DateTime dateAddedField;
        
        private string addedByField;
        
        private string addedByDisplayNameField;
        
        private System.DateTime editedField;
        
        private string editedByField;
        
        private string editedByDisplayNameField;
        
        private System.DateTime dueField;
        
        private bool isCompletedField;
        
        private string completedTextField;
        
        private System.Nullable<System.DateTime> completedDateField;
        
        private System.Nullable<System.DateTime> dateMarkedCompletedField;
        
        private string completedByUsernameField;
        
        private string completedByUserDisplayNameField;

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.Guid MasterID {
            get {
                return this.masterIDField;
            }
            set {
                this.masterIDField = value;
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
        
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
            }
        }
        
        public int CategoryID {
            get {
                return this.categoryIDField;
            }
            set {
                this.categoryIDField = value;
            }
        }
        
        public string CategoryText {
            get {
                return this.categoryTextField;
            }
            set {
                this.categoryTextField = value;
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
        
        public System.DateTime DateAdded {
            get {
                return this.dateAddedField;
            }
            set {
                this.dateAddedField = value;
            }
        }
        
        public string AddedBy {
            get {
                return this.addedByField;
            }
            set {
                this.addedByField = value;
            }
        }
        
        public string AddedByDisplayName {
            get {
                return this.addedByDisplayNameField;
            }
            set {
                this.addedByDisplayNameField = value;
            }
        }
        
        public System.DateTime Edited {
            get {
                return this.editedField;
            }
            set {
                this.editedField = value;
            }
        }
        
        public string EditedBy {
            get {
                return this.editedByField;
            }
            set {
                this.editedByField = value;
            }
        }
        
        public string EditedByDisplayName {
            get {
                return this.editedByDisplayNameField;
            }
            set {
                this.editedByDisplayNameField = value;
            }
        }
        
        public System.DateTime Due {
            get {
                return this.dueField;
            }
            set {
                this.dueField = value;
            }
        }
        
        public bool IsCompleted {
            get {
                return this.isCompletedField;
            }
            set {
                this.isCompletedField = value;
            }
        }
        
        public string CompletedText {
            get {
                return this.completedTextField;
            }
            set {
                this.completedTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CompletedDate {
            get {
                return this.completedDateField;
            }
            set {
                this.completedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateMarkedCompleted {
            get {
                return this.dateMarkedCompletedField;
            }
            set {
                this.dateMarkedCompletedField = value;
            }
        }
        
        public string CompletedByUsername {
            get {
                return this.completedByUsernameField;
            }
            set {
                this.completedByUsernameField = value;
            }
        }
        
        public string CompletedByUserDisplayName {
            get {
                return this.completedByUserDisplayNameField;
            }
            set {
                this.completedByUserDisplayNameField = value;
            }
        }
    }
}
