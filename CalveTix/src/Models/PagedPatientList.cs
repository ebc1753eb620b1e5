/*
 * One page of patient search results, in full and simple forms, with a total count and a flag that
 * says whether more pages exist.
 */
using CalveTix.GALLALIA.Extensions;
using CalveTix.Models.CustomModels;

namespace CalveTix.Models
{
    public class PagedPatientList
    {
        public GALLALIACollection<Patient> Patients { get; set; }
        public GALLALIACollection<PatientSimple> PatientsSimple { get; set; }
        public bool MoreAvailable { get; set; }
        public int TotalCount { get; set; }
    }
}
