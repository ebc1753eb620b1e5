/*
 * Scores two identifiers by edit distance after trimming and upper-casing, with null read as
 * empty: identical scores 1, one edit 0.4 and anything more 0, so "ab123 " against "AB124" scores
 * 0.4.
 */
using System;

namespace CalveTix.Utility.Matching
{
    public class IdentifierMatcher : BaseMatcher
    {
        public IdentifierMatcher(string val1, string val2) : base(val1, val2)
        {
        }

        public override Replacement[] Replacements => new Replacement[] { };

        public override decimal CalculateScore(string c1, string c2)
        {
            if (c1 == null) { c1 = string.Empty; }
            if (c2 == null) { c2 = string.Empty; }

            var left = c1?.Trim().ToUpper();
            var right = c2?.Trim().ToUpper();

            decimal calculatedScore = default;

            int d = Levenshtein.ComputeDistance(left, right);

            // No credit is given past one edit, unlike the length-scaled name matchers.
            calculatedScore = d switch
            {
                0 => 1.0M,
                1 => 0.4M,
                _ => 0.0M
            };

            Score = calculatedScore;

            return calculatedScore;
        }
    }
}
