/*
 * Clinician is a picker entry that adds nothing to PickerItem except a copy constructor.
 */
namespace CalveTix.Models
{
    public class Clinician : PickerItem
    {
        public Clinician()
        {
        }


        /// <summary>
        /// Copies Description and Code only; the copy starts with Selected false.
        /// </summary>
        public Clinician(PickerItem valueToCopy) : base(valueToCopy)
        {
        }
    }
}
