/*
 * Date arithmetic for display: age in whole years between two dates, a relative "N
 * minutes/hours/days ago" label, and the last second of the current Sunday-based week.
 */
using System;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class DateTimeHelper
    {
        public static int CalculateAge(DateTime dateOfBirth, DateTime dateOfDeath)
        {
            // DateTime.MinValue means there is no date of death, so the age runs to now. Both
            // dates become yyyyMMdd integers, and integer division of the difference by 10000
            // gives completed years. For example, 20240306 - 19800307 = 439999, and 439999 / 10000
            // = 43.
            int dateOfDeathDate = int.Parse((dateOfDeath == DateTime.MinValue ? DateTime.Now : dateOfDeath).ToString("yyyyMMdd"));
            int dateOfBirthDate = int.Parse(dateOfBirth.ToString("yyyyMMdd"));
            return (dateOfDeathDate - dateOfBirthDate) / 10000;
        }

        public static string ConvertDateToDisplay(DateTime date)
        {
            var isDateInPast = date < DateTime.Now;

            TimeSpan timeSinceDate = date - DateTime.Now;

            var hoursSinceAdmitted = Math.Abs(timeSinceDate.TotalHours);

            DateTime maxDate = Convert.ToDateTime(DatePicker.MaximumDateProperty.DefaultValue);

            var displayDate = string.Empty;

            // The bucket is chosen by total hours, but the text uses the matching TimeSpan
            // component. For example, 30 hours is under 168, and Days = 1 gives "1 day".
            if (hoursSinceAdmitted < 1)
            {
                int convertedMinutes = Math.Abs(timeSinceDate.Minutes);
                string convertedPluralise = convertedMinutes != 1 ? "s" : string.Empty;
                displayDate = $"{convertedMinutes} minute{convertedPluralise}";
            }
            else if (hoursSinceAdmitted < 24)
            {
                int convertedHours = Math.Abs(timeSinceDate.Hours);
                string convertedPluralise = convertedHours != 1 ? "s" : string.Empty;
                displayDate = $"{convertedHours} hour{convertedPluralise}";
            }
            else if (hoursSinceAdmitted < 168)
            {
                int convertedDays = Math.Abs(timeSinceDate.Days);
                string convertedPluralise = convertedDays != 1 ? "s" : string.Empty;
                displayDate = $"{convertedDays} day{convertedPluralise}";
            }
            else
            {
                // Beyond a week, a date on or after the DatePicker default maximum date is shown
                // as "None".
                if (date.Date >= maxDate) { displayDate = "None"; }
                else { displayDate = "Over a week"; }
            }

            // Past dates get an "ago" suffix, and future dates are shown without one.
            return isDateInPast ? $"{displayDate} ago" : displayDate;
        }

        public static DateTime GetEndOfWeek()
        {
            DateTime returnDateTime = DateTime.Now;
            // DayOfWeek counts from Sunday = 0, and the time of day is kept. Wednesday 10:00 steps
            // back to Sunday 10:00, then forward to next Sunday 10:00, and minus one second gives
            // Sunday 09:59:59.
            returnDateTime = returnDateTime.AddDays(-(int)DateTime.Now.DayOfWeek);
            returnDateTime = returnDateTime.AddDays(7);
            return returnDateTime.AddSeconds(-1);
        }
    }
}
