/*
 * Unit tests of the app's text and number helpers, run with no device or server. They cover how
 * NHS numbers are recognised and grouped, how names, enums and ward descriptions are shown,
 * division and range checks used for header scrolling, and how service dates are parsed and
 * formatted.
 */
using CalveTix.GALLALIA.Converters;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Utility;
using Xunit;

namespace CalveTix.Tests
{
    public class FormattingTests
    {
        /// <summary>
        /// Only ten digits grouped 3-3-4 pass, whether joined, spaced or hyphenated. A 3-4-3 split
        /// or a hospital number fails.
        /// </summary>
        [Theory]
        [InlineData("4010232137", true)]
        [InlineData("401 023 2137", true)]
        [InlineData("401-023-2137", true)]
        [InlineData("H123456", false)]
        [InlineData("401 0232 137", false)]
        public void NhsNumbersAreRecognisedWithOrWithoutSeparators(string value, bool expected)
        {
            Assert.Equal(expected, FormatHelper.IsNhsNumber(value));
        }

        [Theory]
        [InlineData("4010232137", "401 023 2137")]
        [InlineData(" 401 0232137 ", "401 023 2137")]
        [InlineData("401-023-2137", "401 023 2137")]
        [InlineData("H123456", "H123456")]
        [InlineData("40102321", "40102321")]
        [InlineData(null, null)]
        public void NhsNumbersAreShownInThreeThreeFourGroups(string value, string expected)
        {
            Assert.Equal(expected, value.AsNhsNumber());
        }

        [Fact]
        public void NamesAreShownSurnameFirstWithTitleCaseGivenName()
        {
            // The surname is upper-cased and the given name title-cased whatever the input case. A
            // sex of female adds (F), and a null sex adds nothing.
            Assert.Equal("SMITH, Jane (F)", FormatHelper.FormatName("smith", "JANE", "female"));
            Assert.Equal("JONES, Mary Ann", FormatHelper.FormatName("Jones", "mary ann", null));
        }

        [Fact]
        public void EnumsAreShownByTheirDescription()
        {
            Assert.Equal("Results Placed By Me", ResultListType.ResultsPlacedByMe.GetDescriptionFromValue());
            Assert.Equal("Find", Tab.Find.GetDescriptionFromValue());
            Assert.Equal("Results In My Name", new EnumConverter().Convert(ResultListType.ResultsInMyName, typeof(string), null, null));
        }

        [Fact]
        public void WardDescriptionsLoseTheirPadding()
        {
            // Inner runs of spaces collapse to one and both ends are trimmed. Null is returned as
            // null.
            Assert.Equal("Ward 7 East", WardHelper.CleanWardDescription("  Ward   7 East   "));
            Assert.Null(WardHelper.CleanWardDescription(null));
        }

        [Fact]
        public void HeaderScrollFractionsStayFiniteAndInclusive()
        {
            // Dividing by zero yields 0 rather than infinity or NaN. IsBetween includes its upper
            // bound, so 1.0 passes and 1.01 fails.
            Assert.Equal(0.5, 25.0.SafeDivision(50));
            Assert.Equal(0, 25.0.SafeDivision(0));
            Assert.True(1.0.IsBetween(0, 1));
            Assert.False(1.01.IsBetween(0, 1));
        }

        [Fact]
        public void ServiceDatesAreReadDayFirstAndShownInTheAppsFormat()
        {
            // Slashed dates are read day first, so 03/04/2024 is 3 April. With true, the time part
            // of a compact date is dropped.
            Assert.Equal(new System.DateTime(2024, 4, 3, 14, 5, 0), DateTimeFormatter.ParseDateTimeAsDateTime("03/04/2024 14:05"));
            Assert.Equal(new System.DateTime(2024, 4, 3), DateTimeFormatter.ParseDateTimeAsDateTime("20240403 09:30:00", true));
            // Input in year-month-day order is shown as dd-MMM-yyyy.
            Assert.Equal("03-Apr-2024", DateTimeFormatter.ParseDateTime("2024-04-03 09:30"));
            // Blank text gives DateTime.MinValue. Unreadable text must throw exactly
            // System.Exception, since Assert.Throws does not accept derived exception types.
            Assert.Equal(System.DateTime.MinValue, DateTimeFormatter.ParseDateTimeAsDateTime("  "));
            Assert.Throws<System.Exception>(() => DateTimeFormatter.ParseDateTimeAsDateTime("3rd April"));
        }
    }
}
