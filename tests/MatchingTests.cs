/*
 * Tests of weighted patient matching. Score builds a MatcherEngine with a surname matcher weighted
 * 2 and a postcode matcher weighted 1, calls Calculate, and reads Score, which these tests show is
 * 1 for a full match. Single matchers are also checked on their own through CalculateScore.
 * PatientMatcher is then checked on whole records whose field formats differ.
 */
using CalveTix.Utility.Matching;
using CalveTix.Utility.Matching.PatientDemographics;
using Xunit;

namespace CalveTix.Tests
{
    public class MatchingTests
    {
        /// <summary>
        /// A new engine is built on every call so that no scores carry over between comparisons.
        /// Calculate must run before Score is read.
        /// </summary>
        static decimal Score(string name1, string name2, string postcode1, string postcode2)
        {
            var engine = new MatcherEngine();
            engine.Add("Surname", new NameMatcher(name1, name2), 2);
            engine.Add("Postcode", new PostcodeMatcher(postcode1, postcode2), 1);
            engine.Calculate();
            return engine.Score;
        }

        [Fact]
        public void SamePersonWithATypoScoresAboveADifferentPerson()
        {
            // A transposed surname with the same postcode scores below a perfect match but above a
            // different surname and postcode.
            var typo = Score("JONES", "JONSE", "CF10 1AA", "CF10 1AA");
            var other = Score("JONES", "WILLIAMS", "CF10 1AA", "SA1 2BB");
            Assert.True(typo > other);
            Assert.True(typo < 1M);
            Assert.Equal(1M, Score("JONES", "JONES", "CF10 1AA", "CF10 1AA"));
        }

        [Fact]
        public void MatchersMarkedNotApplicableAddNoWeight()
        {
            var engine = new MatcherEngine();
            engine.Add("Surname", new NameMatcher("JONES", "JONES"), 1);
            // Marked not applicable, this non-matching postcode and its weight of 5 are left out
            // entirely. The score is therefore the surname's 1 rather than being pulled down.
            engine.Add("Postcode", new PostcodeMatcher("CF10 1AA", "SA1 2BB") { IsNotApplicable = true }, 5);
            engine.Calculate();
            Assert.Equal(1M, engine.Score);
        }

        [Theory]
        [InlineData(" 4010232137 ", "4010232137", 1.0)]
        [InlineData("4010232137", "4010232138", 0.4)]
        [InlineData("4010232137", "4010232100", 0.0)]
        public void IdentifierMatcherIgnoresSpacesAndAllowsOneSlip(string left, string right, double expected)
        {
            Assert.Equal((decimal)expected, new IdentifierMatcher(left, right).CalculateScore());
        }

        [Fact]
        public void PostcodeMatcherIgnoresSpacingAndCase()
        {
            // Case and spacing are ignored, but a single differing character lowers the score
            // below 1.
            Assert.Equal(1M, new PostcodeMatcher("cf101aa", "CF10 1AA").CalculateScore());
            Assert.True(new PostcodeMatcher("CF10 1AA", "CF10 1AB").CalculateScore() < 1M);
        }

        [Theory]
        [InlineData("01/02/1980", "01-Feb-1980", 1.0)]
        [InlineData("01/02/1980", "01/02/1981", 0.4)]
        [InlineData("01/02/1980", "15/07/1962", 0.0)]
        [InlineData("unknown", "unknown", 1.0)]
        public void DateMatcherComparesDatesWhateverTheirFormat(string left, string right, double expected)
        {
            Assert.Equal((decimal)expected, new DateMatcher(left, right).CalculateScore());
        }

        [Fact]
        public void PatientMatcherIgnoresNhsNumberSpacingAndDateFormat()
        {
            var pas = new PatientData("John", "Smith", "H123", "4010232137", "01/02/1980", "Male", "1 High St", "CF10 1AA");
            var result = new PatientData("John", "Smith", "H123", "401 023 2137", "01-Feb-1980", "M", "1 High St", "CF10 1AA");
            var otherDob = new PatientData("John", "Smith", "H123", "4010232137", "15/07/1962", "Male", "1 High St", "CF10 1AA");

            var matcher = new PatientMatcher();
            Assert.Equal(1M, matcher.CalculateMatchProbability(pas, result));
            Assert.True(matcher.CalculateMatchProbability(pas, otherDob) < 1M);
            // Matchers is keyed by name; the DOB key reads the date-of-birth score. After the
            // second call it holds that call's result, in which the differing date scores 0.
            Assert.Equal(0M, matcher.Matchers[PatientMatcher.DOB].Score);
        }
    }
}
