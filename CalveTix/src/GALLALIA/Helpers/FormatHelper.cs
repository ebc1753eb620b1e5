/*
 * String helpers for patient display: an NHS-number pattern test, a combined name-and-sex label,
 * and a hospital-number reformatter.
 */
using CalveTix.GALLALIA.Extensions;
using System.Text.RegularExpressions;

namespace CalveTix.GALLALIA.Helpers
{
    public static class FormatHelper
    {
        static Regex _regex;
       
        public static bool IsNhsNumber(string value)
        {
            // The pattern is unanchored, so any run of ten digits anywhere in the value matches,
            // as do 3-3-4 groups split by a hyphen or whitespace, e.g. "123-456-7890".
            _regex = new Regex(@"\d{10}|\d{3}[\-\s]\d{3}[\-\s]\d{4}", RegexOptions.IgnoreCase);
            return _regex.IsMatch(value);   
        }
        /// <summary>
        /// Example: ("smith", "john", "male") gives "SMITH, " plus the ToTitle form of the given
        /// name plus " (M)". Separators are added only when text already precedes them.
        /// </summary>
        public static string FormatName(string familyName, string givenName, string sex)
        {
            var name = familyName?.ToUpper() ?? "";

            if (!string.IsNullOrWhiteSpace(givenName))
            {
                if (!string.IsNullOrWhiteSpace(name))
                {
                    name += ", ";
                }

                name += givenName.ToTitle();
            }

            if (string.IsNullOrWhiteSpace(sex))
            {
                return name;
            }

            if (!string.IsNullOrWhiteSpace(name))
            {
                name += " ";
            }
            name += $"({sex.Substring(0, 1).ToUpper()})";
            return name;
        }
        public static string FormatHosptialNumber(string hospitalNumber)
        {
            var hospNo = hospitalNumber;

            if (string.IsNullOrWhiteSpace(hospitalNumber))
            {
            return string.Empty;
            }

            // Values starting with "(" lose their first six characters and gain an "H" prefix,
            // e.g. "(ABC) 12345" becomes "H12345". Other values are returned unchanged.
            if (hospitalNumber.Length > 4 && hospitalNumber.Substring(0, 1) == "(")
            {
            hospNo = "H" + hospitalNumber.Remove(0, 6);
            }

            return hospNo;
        }
    }
}
