/*
 * A picker entry for a ward whose display description passes through WardHelper's cleaning.
 */
using CalveTix.GALLALIA.Helpers;

namespace CalveTix.Models
{
    public class Ward : PickerItem
    {
        /// <summary>
        /// Patient.SetAdmissionDetails cleans ward names with the same helper.
        /// </summary>
        public override string CleanDescription => WardHelper.CleanWardDescription(Description);

        public Ward()
        {
        }

        /// <summary>
        /// Accepts any PickerItem and copies its Description and Code, but not Selected.
        /// </summary>
        public Ward(PickerItem valueToCopy) : base(valueToCopy)
        {
        }
    }
}
