/*
 * A picker entry for a hospital that owns its list of wards and can be deep-copied together with
 * them.
 */
using System.Collections.Generic;

namespace CalveTix.Models
{
    public class Hospital : PickerItem
    {
        public List<Ward> Wards { get; set; } = new List<Ward>();

        public Hospital()
        {
        }


        /// <summary>
        /// Builds new Ward objects from the source's wards so that edits to the copy leave the
        /// source alone. Selected is not copied, so the hospital and all its wards start
        /// unselected. A null source Wards list makes the foreach throw.
        /// </summary>
        public Hospital(Hospital valueToCopy) : base(valueToCopy)
        {
            Wards = new List<Ward>();
            foreach (var item in valueToCopy.Wards)
            {
                Wards.Add(new Ward(item));
            }
        }
    }
}
