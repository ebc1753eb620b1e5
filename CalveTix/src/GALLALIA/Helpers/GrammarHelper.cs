/*
 * Appends a plain "s" to a word depending on a quantity, with two different rules for what counts
 * as plural.
 */
namespace CalveTix.GALLALIA.Helpers
{
    public static class GrammarHelper
    {
        public static string PluralCheck(string convertValue, int? quantityValue)
        {
            // A null quantity compares false, so null, 0 and 1 all stay singular.
            if (quantityValue > 1)
            {
                return $"{convertValue}s";
            }
            return convertValue;
        }

        public static string PluralCheckTimer(string convertValue, double quantityValue)
        {
            // Anything but exactly 1 is plural here, including 0 and 1.5.
            if (quantityValue != 1)
            {
                return $"{convertValue}s";
            }
            return convertValue;
        }
    }
}
