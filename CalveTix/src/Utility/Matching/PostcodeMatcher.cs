/*
 * Compares postcodes by upper-casing them, applying the space-to-empty replacement, then scoring
 * them with NameMatcher's length-scaled edit distance.
 */
namespace CalveTix.Utility.Matching
{
    public class PostcodeMatcher : NameMatcher
    {
        public PostcodeMatcher(string val1, string val2) : base(val1, val2)
        {
        }

        public override Replacement[] Replacements => new Replacement[]
        {
            new Replacement(new string[]{ " " },  string.Empty ),
        };

        public override decimal SubstitutionCost => 0.2M;

        public override decimal CalculateScore(string c1, string c2)
        {
            // Null becomes empty before replacement, so a missing postcode is scored like an empty
            // string.
            var left = PerformReplacements(c1 == null ? string.Empty : c1.ToUpper(), true);
            var right = PerformReplacements(c2 == null ? string.Empty : c2.ToUpper(), true);

            return base.CalculateScore(left, right);
        }
    }
}
