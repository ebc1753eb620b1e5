using System.Globalization;
using System.Linq;

namespace CalveTix.GALLALIA.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Ten digits, with any spaces or hyphens, are shown as "XXX XXX XXXX"; any other value is
        /// returned as it is.
        /// </summary>
        public static string AsNhsNumber(this string value)
        {
            var digits = value?.Replace(" ", string.Empty).Replace("-", string.Empty);

            if (digits == null || digits.Length != 10 || !digits.All(char.IsDigit))
            {
                return value;
            }

            return $"{digits.Substring(0, 3)} {digits.Substring(3, 3)} {digits.Substring(6)}";
        }

        /// <summary>
        /// "jane" and "JANE" both give "Jane"; each word starts with a capital.
        /// </summary>
        public static string ToTitle(this string value)
        {
            return CultureInfo.GetCultureInfo("en-GB").TextInfo.ToTitleCase(value.ToLower());
        }
    }
}
