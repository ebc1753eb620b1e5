using System.Text.RegularExpressions;

namespace CalveTix.GALLALIA.Helpers
{
    public static class WardHelper
    {
        /// <summary>
        /// Ward descriptions arrive padded from PAS: outer whitespace is trimmed and inner runs
        /// become one space. Null stays null.
        /// </summary>
        public static string CleanWardDescription(string description)
        {
            return description == null ? null : Regex.Replace(description.Trim(), @"\s+", " ");
        }
    }
}
