namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FollowUpDetails {
        
        private string clinicAppointmentWithinField;
        
        private string clinicianCodeField;
        
        private string specialityCodeField;
        
        private string hospitalCodeField;
        
        private string appointmentDirectiveCodeField;
        
        private string clinicalCommentsField;
        
        public string ClinicAppointmentWithin {
            get {
                return this.clinicAppointmentWithinField;
            }
            set {
                this.clinicAppointmentWithinField = value;
            }
        }
        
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
        
        public string AppointmentDirectiveCode {
            get {
                return this.appointmentDirectiveCodeField;
            }
            set {
                this.appointmentDirectiveCodeField = value;
            }
        }
        
        public string ClinicalComments {
            get {
                return this.clinicalCommentsField;
            }
            set {
                this.clinicalCommentsField = value;
            }
        }
    }
}
