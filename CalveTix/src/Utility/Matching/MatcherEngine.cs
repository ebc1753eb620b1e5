/*
 * Combines several keyed matchers into one weighted-average score. Callers register matchers under
 * unique keys, optionally setting each weighting, then call Calculate. It scores every matcher not
 * flagged as not applicable and divides the weighted sum of their scores by the summed weightings,
 * leaving the running totals readable afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalveTix.Utility.Matching
{
    public class MatcherEngine
    {
        public MatcherEngine()
        {
            Matchers = new Dictionary<string, BaseMatcher>();
        }

        public Dictionary<string, BaseMatcher> Matchers { get; }

        public decimal Score { get; set; }

        public int TotalWeighting { get; set; }

        public decimal TotalScore { get; set; }

        public void Add(string key, BaseMatcher matcher)
        {
            // Dictionary.Add throws ArgumentException if the key is already registered.
            Matchers.Add(key, matcher);
        }

        public void Add(string key, BaseMatcher matcher, int weighting)
        {
            matcher.Weighting = weighting;
            Add(key, matcher);
        }

        public void Calculate()
        {
            TotalScore = decimal.Zero;
            TotalWeighting = 0;

            Score = decimal.Zero;

            foreach (var baseMatcher in Matchers.Values.Where(baseMatcher => !baseMatcher.IsNotApplicable))
            {
                baseMatcher.CalculateScore();
                TotalScore += baseMatcher.Score * baseMatcher.Weighting;
                TotalWeighting += baseMatcher.Weighting;
            }

            // For example, scores 1 at weight 3 and 0.5 at weight 1 give 3.5 / 4 = 0.875; with no
            // applicable matchers TotalWeighting is 0 and decimal division throws
            // DivideByZeroException.
            Score = TotalScore / TotalWeighting;
        }
    }
}
