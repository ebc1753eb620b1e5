/*
 * Carries patient search results in a full form and a simple form, together with the search domain
 * and a patient id.
 */
using System.Collections.Generic;
using CalveTix.Models.CustomModels;

namespace CalveTix.Models
{
    public class FindPatientConfig
    {
        public IEnumerable<Patient> Patients { get; set; }
        public IEnumerable<PatientSimple> PatientsSimple { get; set; }
        public string FindPatientDomain { get; set; }

        public string PatientId { get; set; }

        /// <summary>
        /// Sets empty lists and empty strings so readers find no nulls unless a caller later
        /// assigns null.
        /// </summary>
        public FindPatientConfig()
        {
            Patients = new List<Patient>();
            PatientsSimple = new List<PatientSimple>();
            FindPatientDomain = string.Empty;
            PatientId = string.Empty;
        }

    }
}
