/*
 * One entry in a user's history of patients they accessed, with display values for the NHS number,
 * name, sex and age.
 */
using System;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.Models
{
    public class UserPatientAccessHistory
    {
        public int ID { get; set; }
        public string Username { get; set; }
        public string PatientID { get; set; }

        /// <summary>
        /// Compares only with the empty string, so a null NHSNumber also yields true.
        /// </summary>
        public bool HasNHSNumber => NHSNumber != "" ? true : false;

        public string NHSNumber { get; set; }

        public string FormattedNhsNumber => NHSNumber.AsNhsNumber();

        public string PatientName { get; set; }
        public string Sex { get; set; }
        public DateTime DoB { get; set; }
        public DateTime FirstAccessed { get; set; }
        public DateTime? LastAccessed { get; set; }
        public int IssuingAuthority { get; set; }

        // COMPUTED PROPERTIES
        public int Age => DateTimeHelper.CalculateAge(DoB, DateTime.MinValue);
        public bool ShowDob { get; set; } = true;
        /// <summary>
        /// Adds the first letter of Sex in upper case, so name "Doe" and sex "female" give "Doe
        /// (F)". Sex must hold at least one character, or Substring or the member access throws.
        /// </summary>
        public string FormattedName => PatientName + " (" + Sex.Substring(0, 1).ToUpper() + ")";
        public string FormattedDateOfBirth => $"{DoB.ToString(DateTimeConstants.DateFormat)} ({Age}y)";
    }
}
