/*
 * Scores two gender values as 1 when they agree after upper-casing and the FEMALE-to-F and
 * MALE-to-M replacements, and 0 otherwise, with no partial credit.
 */
using System;

namespace CalveTix.Utility.Matching
{
    public class GenderMatcher : BaseMatcher
    {
        public GenderMatcher(string val1, string val2) : base(val1, val2)
        {
        }

        public override Replacement[] Replacements => new Replacement[]
        {
            new Replacement(new string[]{ "FEMALE" },  "F" ),
            new Replacement(new string[]{ "MALE" },    "M" ),
        };

        public decimal CalculateScore()
        {
            return base.CalculateScore();
        }

        public override decimal CalculateScore(string c1, string c2)
        {
            // Both values must be non-null, since ToUpper is called on them directly.
            var replaced = PerformReplacements(c1.ToUpper(), false);
            var replaced2 = PerformReplacements(c2.ToUpper(), false);

            Score = replaced == replaced2 ? 1.0M : 0.0M;

            return Score;
        }
    }
}
