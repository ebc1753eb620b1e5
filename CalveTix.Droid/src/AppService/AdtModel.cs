namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class AdtModel {
        
        private string clinicianCodeField;
        
        private string specialityCodeField;
        
        private string hospitalCodeField;
        
        private string wardCodeField;
        
        private string admissionDateField;
        
        private string admissionCodeField;
        
        private bool emergencyAdmissionField;
        
        private string spellNumberField;
        
        private string admissionSourceField;
        
        private string dischargeMethodField;
        
        private string dischargeDestinationField;
        
        private string dischargeDateField;
        
        private string followUpActionField;
        
        private string transferDateField;
        
        private FollowUpDetails followUpDetailsField;
        
        public string ClinicianCode {
            get {
                return this.clinicianCodeField;
            }
            set {
                this.clinicianCodeField = value;
            }
        }
        
        public string SpecialityCode {
            get {
                return this.specialityCodeField;
            }
            set {
                this.specialityCodeField = value;
            }
        }
        
        public string HospitalCode {
            get {
                return this.hospitalCodeField;
            }
            set {
                this.hospitalCodeField = value;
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
        
        public string AdmissionDate {
            get {
                return this.admissionDateField;
            }
            set {
                this.admissionDateField = value;
            }
        }
        
        public string AdmissionCode {
            get {
                return this.admissionCodeField;
            }
            set {
                this.admissionCodeField = value;
            }
        }
        
        public bool EmergencyAdmission {
            get {
                return this.emergencyAdmissionField;
            }
            set {
                this.emergencyAdmissionField = value;
            }
        }
        
        public string SpellNumber {
            get {
                return this.spellNumberField;
            }
            set {
                this.spellNumberField = value;
            }
        }
        
        public string AdmissionSource {
            get {
                return this.admissionSourceField;
            }
            set {
                this.admissionSourceField = value;
            }
        }
        
        public string DischargeMethod {
            get {
                return this.dischargeMethodField;
            }
            set {
                this.dischargeMethodField = value;
            }
        }
        
        public string DischargeDestination {
            get {
                return this.dischargeDestinationField;
            }
            set {
                this.dischargeDestinationField = value;
            }
        }

        public string DischargeDate {
            get {
                return this.dischargeDateField;
            }
            set {
                this.dischargeDateField = value;
            }
        }
        
        public string FollowUpAction {
            get {
                return this.followUpActionField;
            }
            set {
                this.followUpActionField = value;
            }
        }
        
        public string TransferDate {
            get {
                return this.transferDateField;
            }
            set {
                this.transferDateField = value;
            }
        }
        
        public FollowUpDetails FollowUpDetails {
            get {
                return this.followUpDetailsField;
            }
            set {
                this.followUpDetailsField = value;
            }
        }
    }
}
