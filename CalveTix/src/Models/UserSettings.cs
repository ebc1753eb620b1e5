/*
 * A user's defaults for patient and result list types, a hospital, and lists of specialties,
 * consultants and wards.
 */
using System.Collections.Generic;
using CalveTix.GALLALIA.Enums;

namespace CalveTix.Models
{
    public class UserSettings
    {
        public PatientListType DefaultPatientListType { get; set; }
        public ResultListType DefaultResultListType { get; set; }
        public string DefaultHospital { get; set; }
        public List<string> DefaultSpecialties { get; set; }
        public List<string> DefaultConsultants { get; set; }
        public List<string> DefaultWards { get; set; }
        /// <summary>
        /// The defaults are plain strings rather than PickerItem objects.
        /// </summary>
        public int IssuingAuthority { get; set; }



    }
}
