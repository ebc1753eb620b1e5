/*
 * A picker entry for a document type, with a group number and a forms URL.
 */
namespace CalveTix.Models
{
    public class DocumentType : PickerItem
    {
        public int GroupID { get; set; }
        public string EFormsUrl { get; set; }
    }
}
