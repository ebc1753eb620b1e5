/*
 * The base picker entry: a description, a code and a selection flag, plus a display description
 * that subclasses can override.
 */
namespace CalveTix.Models
{
    public class PickerItem
    {
        public string Description { get; set; }
        public string Code { get; set; }
        public bool Selected { get; set; }
        /// <summary>
        /// Returns Description unchanged here; Ward overrides it to clean the ward name.
        /// </summary>
        public virtual string CleanDescription => Description;
        public PickerItem()
        {
        }


        /// <summary>
        /// Copies Description and Code but leaves Selected false, so every copy starts unselected.
        /// </summary>
        public PickerItem(PickerItem valueToCopy)
        {
            Description = valueToCopy.Description;
            Code = valueToCopy.Code;
        }
    }
}
