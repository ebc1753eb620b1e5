/*
 * Pairs a set of source strings with a single replacement string.
 */
namespace CalveTix.Utility.Matching
{
    public class Replacement
    {
        public Replacement(string[] from, string to)
        {
            From = from;
            To = to;
        }

        public string[] From { get; set; }

        public string To { get; set; }
    }
}
