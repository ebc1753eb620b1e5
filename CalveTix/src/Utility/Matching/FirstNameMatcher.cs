/*
 * Scores how alike two first names are, from 0 to 1, by Levenshtein distance. Each name is first
 * cut to its first word plus middle initial. When those match but the full strings still differ
 * beyond dots and case, the full strings are scored instead, with a gentler scaling. Static
 * helpers pick out the first word or first word plus initial, and private helpers split a name
 * into words and count shared words.
 */
using System;
using System.Collections.Specialized;

namespace CalveTix.Utility.Matching
{
    public class FirstNameMatcher : BaseMatcher
    {
        public FirstNameMatcher(string val1, string val2) : base(val1, val2)
        {
        }

        public override Replacement[] Replacements => new Replacement[] { };

        public virtual decimal SubstitutionCost => 0.8M;

        /// <summary>
        /// Null counts as empty. Names are first compared as first name plus middle
        /// initial with spaces removed, so "John P. Smith" and "john paul" both reduce to "johnp".
        /// </summary>
        public override decimal CalculateScore(string c1, string c2)
        {
            c1 = c1 ?? string.Empty;
            c2 = c2 ?? string.Empty;
            var c1FirstName = GetFirstNameAndMiddleInitial(c1).Replace(" ", string.Empty);

            var c2FirstName = GetFirstNameAndMiddleInitial(c2).Replace(" ", string.Empty);

            var c1SimpleMaxLength = c1FirstName.Length <= c2FirstName.Length ? c2FirstName.Length : c1FirstName.Length;

            var c1MaxLength = c1.Length <= c2.Length ? c2.Length : c1.Length;

            var basicsScore = Levenshtein.ComputeDistance(c1FirstName, c2FirstName);

            // When the reduced forms are equal but the full names differ, as with "John Paul" and
            // "John Peter", the full strings are scored case-sensitively: distance 4 and max
            // length 10 give 1 - 4/(10 + 6*2.5) = 0.84.
            if (basicsScore == 0 && !string.Equals(c1.Replace(".", string.Empty), c2.Replace(".", string.Empty), StringComparison.CurrentCultureIgnoreCase))
            {
                var distance = Levenshtein.ComputeDistance(c1, c2);

                Score = 1 - (distance / (Convert.ToDecimal(c1MaxLength) + (c1MaxLength - distance) * 2.5M));

                return Score;
            }

            var scaler = Convert.ToDecimal(c1SimpleMaxLength) + (c1SimpleMaxLength - (decimal)basicsScore) * 1.0M;

            // Otherwise the reduced forms are scored, so "jon" against "john" gives distance 1,
            // max length 4 and 1 - 1/(4 + 3) ≈ 0.86; equal forms score 1, and the zero check
            // covers two empty names.
            Score = scaler == 0M ? 1M : 1M - ((decimal)basicsScore / scaler);

            return Score;
        }

        public static string GetFirstName(string name)
        {
            name = name.Trim().ToLower();

            var i = name.IndexOf(" ", System.StringComparison.Ordinal);

            // After trimming, a space can't sit at index 0, so this only catches a name with no
            // space, which is returned whole in lower case.
            if (i <= 0)
            {
                return name;
            }

            return name.Substring(0, i);
        }

        public static string GetFirstNameAndMiddleInitial(string name)
        {
            name = name.Trim().Replace(".", string.Empty).ToLower();

            if (name.IndexOf(" ", System.StringComparison.Ordinal) <= 0)
            {
                return name;
            }

            var nameparts = name.Split(new char[] { ' ' });

            // Consecutive spaces leave an empty second part, and then the whole lower-cased name
            // is returned unchanged.
            if (nameparts.Length > 1 && nameparts[0].Length > 0 && nameparts[1].Length > 0)
            {
                name = nameparts[0] + " " + nameparts[1].Substring(0, 1);
            }

            return name;
        }

        private static readonly char[] nameSplitters = new char[] { ' ', ',', '-', '.' };

        private int CountWordMatches(StringCollection left, StringCollection right)
        {
            var matches = 0;

            var rightElements = new string[right.Count];
            right.CopyTo(rightElements, 0);

            foreach (string l in left)
            {
                var index = System.Array.IndexOf(rightElements, l);

                if (-1 != index)
                {
                    // Nulling a matched entry lets each right-hand word match at most once, so a
                    // duplicate counts only as often as both sides hold it; the comparison is
                    // exact and case-sensitive.
                    rightElements[index] = null;
                    matches++;
                }
            }

            return matches;
        }

        private StringCollection PopulateNameWords(string s)
        {
            var words = new StringCollection();

            s = PerformReplacements(s, false);

            var split = s.Split(nameSplitters);

            foreach (var word in split)
            {
                var trimmed = word.Trim();
                // Adjacent separators split into empty strings, which are dropped here.
                if (trimmed.Length > 0)
                {
                    words.Add(trimmed);
                }
            }

            return words;
        }
    }
}
