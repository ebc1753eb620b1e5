/*
 * A note recorded against a patient, with its author and the time it was added, which is formatted
 * for display.
 */
using System;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.Models
{
    public class PatientInformation
    {
        public int ID { get; set; }
        public string PatientID { get; set; }
        public string Text { get; set; }
        public DateTime AddedDate { get; set; }
        public string Author { get; set; }
        public string AuthorDisplayName { get; set; }

        public string FormattedAddedDate => AddedDate.ToString(DateTimeConstants.DateTimeFormat);
    }
}
