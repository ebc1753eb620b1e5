namespace CalveTix.Droid.AppService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ClinicalObservations {
        
        private string requestingSystemField;
        
        private string fastingField;
        
        private string patientModeField;
        
        private string referenceDataSourceField;
        
        private string requestedByField;
        
        private string requestedDateTimeField;
        
        private string patientLocationField;
        
        private string patientTypeField;
        
        private string urgencyField;
        
        private string consultantField;
        
        private string expectedDateField;
        
        private string pregnantField;
        
        private string lmpDateField;
        
        private string breastFeedingField;
        
        private string inPatientField;
        
        private string oxygenRequiredField;
        
        private string ambulanceRequiredField;
        
        private string hasConsentCapacityField;
        
        private string contactTypeField;
        
        private string contactNoField;
        
        private string designationField;
        
        private string weightField;
        
        private string patientContactTypeField;
        
        private string patientContactField;
        
        private string priorityField;
        
        private string transportField;
        
        private string creatineLevelField;
        
        private string creatineAmountField;
        
        private string barrierNursedField;
        
        private string metforminField;
        
        private string testsField;
        
        private string radiologistField;
        
        private int clinicalActFkIdField;
        
        private string clinicalActTypeField;
        
        private ClinicalObservationItem[] dataListField;
        
        private string orgCodeField;
        
        public string RequestingSystem {
            get {
                return this.requestingSystemField;
            }
            set {
                this.requestingSystemField = value;
            }
        }
        
        public string Fasting {
            get {
                return this.fastingField;
            }
            set {
                this.fastingField = value;
            }
        }
        
        public string PatientMode {
            get {
                return this.patientModeField;
            }
            set {
                this.patientModeField = value;
            }
        }
        
        public string ReferenceDataSource {
            get {
                return this.referenceDataSourceField;
            }
            set {
                this.referenceDataSourceField = value;
            }
        }
        
        public string RequestedBy {
            get {
                return this.requestedByField;
            }
            set {
                this.requestedByField = value;
            }
        }
        
        public string RequestedDateTime {
            get {
                return this.requestedDateTimeField;
            }
            set {
                this.requestedDateTimeField = value;
            }
        }
        
        public string PatientLocation {
            get {
                return this.patientLocationField;
            }
            set {
                this.patientLocationField = value;
            }
        }
        
        public string PatientType {
            get {
                return this.patientTypeField;
            }
            set {
                this.patientTypeField = value;
            }
        }
        
        public string Urgency {
            get {
                return this.urgencyField;
            }
            set {
                this.urgencyField = value;
            }
        }
        
        public string Consultant {
            get {
                return this.consultantField;
            }
            set {
                this.consultantField = value;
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
        
        public string Pregnant {
            get {
                return this.pregnantField;
            }
            set {
                this.pregnantField = value;
            }
        }
        
        public string LmpDate {
            get {
                return this.lmpDateField;
            }
            set {
                this.lmpDateField = value;
            }
        }
        
        public string BreastFeeding {
            get {
                return this.breastFeedingField;
            }
            set {
                this.breastFeedingField = value;
            }
        }
        
        public string InPatient {
            get {
                return this.inPatientField;
            }
            set {
                this.inPatientField = value;
            }
        }
        
        public string OxygenRequired {
            get {
                return this.oxygenRequiredField;
            }
            set {
                this.oxygenRequiredField = value;
            }
        }
        
        public string AmbulanceRequired {
            get {
                return this.ambulanceRequiredField;
            }
            set {
                this.ambulanceRequiredField = value;
            }
        }
        
        public string HasConsentCapacity {
            get {
                return this.hasConsentCapacityField;
            }
            set {
                this.hasConsentCapacityField = value;
            }
        }
        
        public string ContactType {
            get {
                return this.contactTypeField;
            }
            set {
                this.contactTypeField = value;
            }
        }
        
        public string ContactNo {
            get {
                return this.contactNoField;
            }
            set {
                this.contactNoField = value;
            }
        }
        
        public string Designation {
            get {
                return this.designationField;
            }
            set {
                this.designationField = value;
            }
        }
        
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public string PatientContactType {
            get {
                return this.patientContactTypeField;
            }
            set {
                this.patientContactTypeField = value;
            }
        }
        
        public string PatientContact {
            get {
                return this.patientContactField;
            }
            set {
                this.patientContactField = value;
            }
        }
        
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public string Transport {
            get {
                return this.transportField;
            }
            set {
                this.transportField = value;
            }
        }
        
        public string CreatineLevel {
            get {
                return this.creatineLevelField;
            }
            set {
                this.creatineLevelField = value;
            }
        }
        
        public string CreatineAmount {
            get {
                return this.creatineAmountField;
            }
            set {
                this.creatineAmountField = value;
            }
        }
        
        public string BarrierNursed {
            get {
                return this.barrierNursedField;
            }
            set {
                this.barrierNursedField = value;
            }
        }
        
        public string Metformin {
            get {
                return this.metforminField;
            }
            set {
                this.metforminField = value;
            }
        }
        
        public string Tests {
            get {
                return this.testsField;
            }
            set {
                this.testsField = value;
            }
        }
        
        public string Radiologist {
            get {
                return this.radiologistField;
            }
            set {
                this.radiologistField = value;
            }
        }
        
        public int ClinicalActFkId {
            get {
                return this.clinicalActFkIdField;
            }
            set {
                this.clinicalActFkIdField = value;
            }
        }
        
        public string ClinicalActType {
            get {
                return this.clinicalActTypeField;
            }
            set {
                this.clinicalActTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Data")]
        public ClinicalObservationItem[] DataList {
            get {
                return this.dataListField;
            }
            set {
                this.dataListField = value;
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
    }
}
