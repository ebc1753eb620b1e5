/*
 * Holds the specialty and hospital lists that admission pickers select from, and can deep-copy the
 * whole tree of clinicians and wards.
 */
using System.Collections.Generic;

namespace CalveTix.Models
{
    public class PASEntities
    {
        public List<Specialty> Specialties { get; set; } = new List<Specialty>();
        public List<Hospital> Hospitals { get; set; } = new List<Hospital>();
        public PASEntities()
        {
        }

        /// <summary>
        /// Copies each specialty and hospital through its own copy constructor, which copies
        /// clinicians and wards in turn. PickerItem does not copy Selected, so every entry in the
        /// copy is unselected. That matters for Patient.SetAdmissionDetails, which needs exactly
        /// one selected entry at each level.
        /// </summary>
        public PASEntities(PASEntities valueToCopy)
        {
            Specialties = new List<Specialty>();
            Hospitals = new List<Hospital>();
            foreach (var item in valueToCopy.Specialties)
            {
                Specialties.Add(new Specialty(item));
            }

            foreach (var item in valueToCopy.Hospitals)
            {
                Hospitals.Add(new Hospital(item));
            }
        }
    }
}
