/*
 * Base for matchers that keep two values and score how alike they are. Subclasses supply the
 * scoring and the text replacements that PerformReplacements applies.
 */
using System;

namespace CalveTix.Utility.Matching
{
    public abstract class BaseMatcher
    {
        public int Weighting { get; set; } = 1;

        protected BaseMatcher(string val1, string val2)
        {
            Value1 = val1;
            Value2 = val2;
        }

        public bool IsNotApplicable { get; set; }

        public decimal Score { get; set; }

        public string Value1 { get; set; }

        public string Value2 { get; set; }

        /// <summary>
        /// Returns 0 when IsNotApplicable is set, without running the subclass scorer, so Score is
        /// not updated.
        /// </summary>
        public decimal CalculateScore()
        {
            if (IsNotApplicable)
                return 0M;

            return CalculateScore(Value1, Value2);
        }

        public abstract decimal CalculateScore(string c1, string c2);

        public abstract Replacement[] Replacements { get; }

        protected string PerformReplacements(string s, bool matchAll)
        {
            return PerformReplacements(Replacements, s, matchAll);
        }

        protected string PerformReplacements(Replacement[] replacements, string s, bool matchAll)
        {
            // A null or empty list returns s unchanged.
            if (null == replacements || replacements.Length <= 0) return s;

            foreach (Replacement r in replacements)
            {
                foreach (string part in r.From)
                {
                    // With matchAll, every From string is replaced everywhere, in list order, so
                    // later entries see earlier results. Without it, the first From equal to the
                    // whole string is replaced, then the next Replacement is checked.
                    if (s == part || matchAll)
                    {
                        s = s.Replace(part, r.To);
                        if (!matchAll) break;
                    }
                }
            }

            return s;
        }
    }
}
