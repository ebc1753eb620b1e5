/*
 * Date patterns: day-abbreviated month-year, day/month/year with slashes, and the first pattern
 * with 24-hour time added.
 */
namespace CalveTix.GALLALIA.Constants
{
	static class DateTimeConstants
	{
		public static readonly string DateFormat = "dd-MMM-yyyy";
		public static readonly string DateFormatShort = "dd/MM/yyyy";
		public static readonly string DateTimeFormat = "dd-MMM-yyyy HH:mm";
	}
}
