namespace CalveTix.GALLALIA.Extensions
{
    public static class NumberExtensions
    {
        /// <summary>
        /// Division that gives 0 instead of infinity or NaN when the divisor is 0.
        /// </summary>
        public static double SafeDivision(this double numerator, double denominator)
        {
            return denominator == 0 ? 0 : numerator / denominator;
        }

        /// <summary>
        /// True when the value lies in the range, both ends included.
        /// </summary>
        public static bool IsBetween(this double value, double minimum, double maximum)
        {
            return value >= minimum && value <= maximum;
        }
    }
}
