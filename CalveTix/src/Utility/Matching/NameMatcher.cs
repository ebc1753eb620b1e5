/*
 * Scores two strings from 0 to 1 by case-insensitive Levenshtein distance scaled by the longer
 * length, so the same number of edits costs less in longer strings; PostcodeMatcher passes it
 * cleaned postcodes.
 */
using System;

namespace CalveTix.Utility.Matching
{
    public class NameMatcher : BaseMatcher
    {
        public NameMatcher(string val1, string val2) : base(val1, val2)
        {
        }

        public override Replacement[] Replacements => new Replacement[] { };

        public virtual decimal SubstitutionCost => 0.8M;

        public override decimal CalculateScore(string c1, string c2)
        {
            c1 = c1 ?? string.Empty;
            c2 = c2 ?? string.Empty;
            // The length comes from the strings after null is replaced, before lower-casing.
            var c1MaxLength = c1.Length <= c2.Length ? c2.Length : c1.Length;

            var score = Levenshtein.ComputeDistance(c1.ToLower(), c2.ToLower());

            // The comparison ignores case, and null counts as empty. Max length 6 and distance
            // 2 give 1 - 2/(6 + 4*1.3) ≈ 0.82. Two empty strings score 1.
            var scaler = Convert.ToDecimal(c1MaxLength) + (c1MaxLength - (decimal)score) * 1.3M;

            var returnScore = scaler == 0M ? 1M : 1M - ((decimal)score / scaler);

            Score = returnScore;

            return returnScore;
        }
    }
}
