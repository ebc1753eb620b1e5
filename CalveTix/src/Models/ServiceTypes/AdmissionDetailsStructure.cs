/*
 * One admission record for a patient: identifiers, dates, consultant and specialty, location,
 * admission coded values, discharge fitness, and a type that marks it as current or otherwise.
 */
using System;
using System.Collections.Generic;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.Models.ServiceTypes
{
    public class AdmissionDetailsStructure
    {
        public IdentifierStructure PathwayIdentifier { get; set; }
        public IdentifierStructure SpellNumber { get; set; }
        /// <summary>
        /// Every DateTime and the bool MedicallyFitForDischarge have a Specified flag beside them,
        /// which says whether the value is actually present; the default DateTime or false alone
        /// cannot show that.
        /// </summary>
        public DateTime AdmissionDate { get; set; }
        public bool AdmissionDateSpecified { get; set; }
        public DateTime ExpectedDischargeDate { get; set; }
        public bool ExpectedDischargeDateSpecified { get; set; }
        public DateTime ActualDischargeDate { get; set; }
        public bool ActualDischargeDateSpecified { get; set; }
        public DateTime PlannedDischargeDate { get; set; }
        public bool PlannedDischargeDateSpecified { get; set; }
        public DateTime LastTransferDate { get; set; }
        public bool LastTransferDateSpecified { get; set; }
        /// <summary>
        /// Patient exposes the consultant and specialty name and code, and SetAdmissionDetails
        /// overwrites them with the picked entries.
        /// </summary>
        public string Consultant { get; set; }
        public string ConsultantCode { get; set; }
        public string ConsultantProfessionalCode { get; set; }
        public string Specialty { get; set; }
        public string SpecialtyCode { get; set; }
        /// <summary>
        /// SetAdmissionDetails writes the Hospital and Ward TypeId and Rubric of this location
        /// without null checks, so this location and those two members must exist before that call.
        /// </summary>
        public InPatientLocationStructure InPatientLocation { get; set; }
        public TypeStructure SourceOfAdmission { get; set; }
        public TypeStructure AdmissionMethod { get; set; }
        public TypeStructure IntendedManagement { get; set; }
        public List<TypeStructure> IntendedProcedure { get; set; }
        public bool MedicallyFitForDischarge { get; set; }
        public bool MedicallyFitForDischargeSpecified { get; set; }
        public DateTime MedicallyFitForDischargeDate { get; set; }
        public bool MedicallyFitForDischargeDateSpecified { get; set; }
        public string AdmissionComments { get; set; }
        /// <summary>
        /// Patient.CurrentAdmissionDetails picks the first entry whose type is Current; all other
        /// entries are ignored for display.
        /// </summary>
        public GALLALIA.Enums.AdmissionDetailsType AdmissionType { get; set; }
    }
}
