/*
 * The hospital, ward and bed of an inpatient, each held as a TypeStructure.
 */
namespace CalveTix.Models.ServiceTypes
{
    public class InPatientLocationStructure
    {
        public TypeStructure Hospital { get; set; }
        public TypeStructure Ward { get; set; }
        public TypeStructure Bed { get; set; }
    }
}
