/*
 * Computes the edit distance between two strings by filling a table whose cell [i, j] holds the
 * fewest single-character insertions, deletions or substitutions turning the first i characters of
 * s into the first j of t.
 */
using System;

namespace CalveTix.Utility.Matching
{
    public static class Levenshtein
    {
        public static int ComputeDistance(string s, string t)
        {
            // Null counts as empty, so ComputeDistance(null, "abc") returns 3.
            s = s ?? string.Empty;
            t = t ?? string.Empty;

            var n = s.Length;
            var m = t.Length;
            var d = new int[n + 1, m + 1];

            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // The empty bodies are intended: each loop header fills the first column or row with i
            // or j, the cost of deleting or inserting that many characters.
            for (var i = 0; i <= n; d[i, 0] = i++)
            {
            }

            for (var j = 0; j <= m; d[0, j] = j++)
            {
            }

            for (var i = 1; i <= n; i++)
            {
                for (var j = 1; j <= m; j++)
                {
                    var cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                    // Each cell takes the cheapest of a deletion, an insertion, or a match or
                    // substitution, so "kitten" to "sitting" ends at 3.
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }

            return d[n, m];
        }
    }
}
