/*
 * Scores how alike two address strings are by counting the words they share. CalculateScore
 * upper-cases each side, applies Replacements to the whole text, and splits it on spaces, commas,
 * hyphens and full stops. Each word is then expanded through WordReplacements, and tokens such as
 * "12A" are split into "12" and "A". Shared words are counted one-to-one, and a penalty capped at
 * 0.1 is taken from 1.0. With a positive CorrectionFactor the score is therefore between 0.9 and
 * 1.0. The word lists are held in fields and rebuilt on every call.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace CalveTix.Utility.Matching
{
    public class AddressMatcher : BaseMatcher
    {
        /// <summary>
        /// This needs digits followed by exactly one capital letter. Input is upper-cased first, so
        /// "12a" becomes "12A" and is split, which lets it match "12 A".
        /// </summary>
        private static readonly Regex numberLetterSplitter = new Regex("^([0-9]+)([A-Z])$", RegexOptions.Compiled);
        /// <summary>
        /// This divides the penalty: a larger value lowers the penalty for partial matches.
        /// </summary>
        public decimal CorrectionFactor { get; set; } = 2.2M;
        private static readonly char[] addressLineSplitters = { ' ', ',', '-', '.' };
        private StringCollection _addressWords1;
        private StringCollection _addressWords2;

        public AddressMatcher(string val1, string val2)
            : base(val1, val2)
        {
        }

        /// <summary>
        /// These run on the whole string with matchAll true, so every occurrence is replaced, not
        /// just whole words.
        /// </summary>
        public override Replacement[] Replacements
        {
            get
            {
                return (new[]
                    {
                        new Replacement(new[] { Environment.NewLine, "\\t" }, " "),
                    });
            }
        }

        /// <summary>
        /// These run per word with matchAll false, so only an exact whole-word match is replaced.
        /// "STAR" is untouched, while ST, SAINT and STREET all become the same word.
        /// </summary>
        private Replacement[] WordReplacements
        {
            get
            {
                return
                    (new[]
                    {
                        new Replacement(new[] { "ST.", "ST", "SAINT" }, "STREET"),
                        new Replacement(new[] { "RD", "RD." }, "ROAD"),
                        new Replacement(new[] { "AV", "AV.", "AVE", "AVE.", "AVENU" }, "AVENUE"),
                        new Replacement(new[] { "CT", "CT." }, "COURT"),
                        new Replacement(new[] { "LA", "LA." }, "LANE"),
                        new Replacement(new[] { "DR", "DR." }, "DRIVE"),
                        new Replacement(new[] { "APT" }, "APARTMENT"),
                        new Replacement(new[] { "NTH" }, "NORTH"),
                        new Replacement(new[] { "STH" }, "SOUTH"),
                        new Replacement(new[] { "EST" }, "EAST"),
                        new Replacement(new[] { "WST" }, "WEST"),
                    });
            }
        }

        public override decimal CalculateScore(string c1, string c2)
        {
            c1 = c1 ?? string.Empty;
            c2 = c2 ?? string.Empty;
            // Null counts as empty. Two empty inputs return 1.0 without setting Score, so Score
            // keeps its last value.
            if (c1.Length == 0 && c2.Length == 0)
            {
                return 1.0M;
            }

            _addressWords1 = PopulateAddressWords(c1.ToUpper());
            _addressWords2 = PopulateAddressWords(c2.ToUpper());

            var greaterWordCount = _addressWords1.Count <= _addressWords2.Count ? _addressWords2.Count : _addressWords1.Count;
            var wordMatches = CountWordMatches(_addressWords1, _addressWords2);

            // Algebraically the penalty is (greater - matches) / (CorrectionFactor × matches). For
            // example, 10 words and 9 matches gives 1 / 19.8 ≈ 0.0505, so the score is ≈ 0.9495.
            // No shared words gives the full 0.1.
            decimal afterCorrectionScore = wordMatches <= 0
                ? 0.1M
                : (greaterWordCount - wordMatches) / (Convert.ToDecimal(greaterWordCount) * CorrectionFactor * (wordMatches / Convert.ToDecimal(greaterWordCount)));

            // The cap also covers few matches. With 4 words and 3 matches, 1 / 6.6 ≈ 0.15 is cut
            // to 0.1, giving 0.9.
            if (afterCorrectionScore > 0.1M) { afterCorrectionScore = 0.1M; }

            Score = 1.0M - afterCorrectionScore;

            return Score;
        }

        /// <summary>
        /// Each right-hand word can match only once: a found entry is nulled in a copy, so the
        /// right collection is left unchanged. Left "12 12" against right "12" counts 1.
        /// </summary>
        private int CountWordMatches(StringCollection left, StringCollection right)
        {
            int matches = 0;

            string[] rightAsArray = new string[right.Count];
            right.CopyTo(rightAsArray, 0);

            foreach (string s in left)
            {
                int foundAt = Array.IndexOf(rightAsArray, s);
                if (-1 != foundAt)
                {
                    rightAsArray[foundAt] = null;
                    matches++;
                }
            }

            return matches;
        }

        private StringCollection PopulateAddressWords(string s)
        {
            var words = new StringCollection();
            s = PerformReplacements(s, true);
            // Separators next to each other give empty strings; these are skipped below.
            string[] split = s.Split(addressLineSplitters);

            foreach (string line in split)
            {
                var word = line;
                if (line.Length > 0)
                {
                    word = PerformReplacements(WordReplacements, line, false);
                }

                if (word.Length > 0)
                {
                    var m = numberLetterSplitter.Match(word);
                    if (m.Success)
                    {
                        words.Add(m.Groups[1].Value);
                        words.Add(m.Groups[2].Value);
                    }
                    else
                    {
                        words.Add(word);
                    }
                }
            }

            return (words);
        }
    }
}
