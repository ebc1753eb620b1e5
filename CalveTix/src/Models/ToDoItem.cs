/*
 * A task recorded against a patient, with who added, edited and completed it, its due time, and
 * due-state flags worked out from the clock.
 */
using System;
using CalveTix.GALLALIA.Helpers;

namespace CalveTix.Models
{
    public class ToDoItem
    {
        public int ID { get; set; }
        public Guid MasterID { get; set; }
        public int IssuingAuthority { get; set; }
        public string PatientID { get; set; }
        public ToDoCategory Category { get; set; }
        public string Text { get; set; }
        public DateTime DateAdded { get; set; }
        public string AddedBy { get; set; }
        public string AddedByDisplayName { get; set; }
        public DateTime Edited { get; set; }
        public string EditedBy { get; set; }
        public string EditedByDisplayName { get; set; }
        public DateTime Due { get; set; }
        public bool IsCompleted { get; set; }
        public string CompletedText { get; set; }
        public DateTime? CompletedDate { get; set; }
        public DateTime? DateMarkedCompleted { get; set; }
        public string CompletedByUsername { get; set; }
        public string CompletedByUserDisplayName { get; set; }

        /// <summary>
        /// Due and completed dates are shown through DateTimeHelper; the completed text is empty
        /// when there is no CompletedDate.
        /// </summary>
        public string DisplayDueDate => DateTimeHelper.ConvertDateToDisplay(Due);

        public string DisplayCompletedDate => CompletedDate.HasValue ? DateTimeHelper.ConvertDateToDisplay(CompletedDate.Value) : string.Empty;

        /// <summary>
        /// Ignores IsCompleted, so a finished task that was due in the past still reads as overdue;
        /// Patient's urgency flags add the completion check themselves.
        /// </summary>
        public bool IsOverDue => Due < DateTime.Now;

        /// <summary>
        /// Both bounds are strict: a task due in 40 minutes is due, but a task due exactly one hour
        /// from now, or already overdue, is not.
        /// </summary>
        public bool IsDue => Due > DateTime.Now && Due < DateTime.Now.AddHours(1);
    }
}
