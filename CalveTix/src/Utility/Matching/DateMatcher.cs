using System;
using System.Globalization;

namespace CalveTix.Utility.Matching
{
    /// <summary>
    /// Compares two dates of birth whatever their text format ("01/02/1980", "01-Feb-1980"): the
    /// same day scores 1, one digit apart scores 0.4, anything else 0.
    /// </summary>
    public class DateMatcher : IdentifierMatcher
    {
        public DateMatcher(string val1, string val2) : base(val1, val2)
        {
        }

        public override decimal CalculateScore(string c1, string c2)
        {
            return base.CalculateScore(Normalise(c1), Normalise(c2));
        }

        /// <summary>
        /// Dates read day first (en-GB) become ddMMyyyy; text that is not a date is compared as it
        /// is.
        /// </summary>
        private static string Normalise(string date)
        {
            return DateTime.TryParse(date, CultureInfo.GetCultureInfo("en-GB"), DateTimeStyles.None, out var parsed)
                ? parsed.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                : date;
        }
    }
}
