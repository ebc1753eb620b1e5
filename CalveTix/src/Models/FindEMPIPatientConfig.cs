/*
 * Inputs and results for a patient search: an NHS number or name criteria, chosen by
 * IsNHSNumberSearch, and the matched patients.
 */
using System.Collections.Generic;

namespace CalveTix.Models
{
    public class FindEMPIPatientConfig
    {
        public List<Patient> Patients { get; set; }
        public string NHSNumber { get; set; }
        public bool IsNHSNumberSearch { get; set; }
        public EMPISearchCriteria EMPISearchCriteria { get; set; }
    }
}
