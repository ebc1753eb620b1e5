/*
 * A picker entry for a specialty that owns its clinicians and can be deep-copied together with
 * them.
 */
using System.Collections.Generic;

namespace CalveTix.Models
{
    public class Specialty : PickerItem
    {
        public List<Clinician> Clinicians { get; set; } = new List<Clinician>();

        public Specialty()
        {
        }


        /// <summary>
        /// Builds a new Clinician for each source clinician, so the copy can be edited separately;
        /// the specialty and its clinicians all start unselected. A null source list makes the
        /// foreach throw.
        /// </summary>
        public Specialty(Specialty valueToCopy) : base(valueToCopy)
        {
            Clinicians = new List<Clinician>();
            foreach (var item in valueToCopy.Clinicians)
            {
                Clinicians.Add(new Clinician(item));
            }
        }
    }
}
