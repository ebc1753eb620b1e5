/*
 * Turns date text, or any object whose ToString gives date text, into DateTime values or
 * re-rendered strings, and adds a few small DateTime helpers. Most parsers try every pattern in
 * dateFormats through DateTime.ParseExact with a null provider, so the current culture supplies
 * month names such as MMM. A parse failure is wrapped in a plain Exception that quotes the input.
 * Blank input gives an empty string or DateTime.MinValue instead of an exception. FormatDate is
 * built on ParseDateTime and can turn that exception into an empty string.
 */
using System;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.Utility
{
    public static class DateTimeFormatter
    {
        /// <summary>
        /// ParseExact accepts input that matches any one of these patterns exactly, so the number
        /// of fraction digits after the seconds must match a listed pattern. Entries that hold only
        /// a time take the current day as their date.
        /// </summary>
        private static readonly string[] dateFormats =
        {
            "yyyyMMdd", // sis loader
            "yyyyMMdd HH:mm:ss", // sis loader
            "yyyyMMdd HH:mm:ss.f", // sis loader (seconds added by database is one decimal place)
            "yyyyMMdd HH:mm:ss.ff",
            "yyyyMMdd HH:mm:ss.fff",
            "yyyyMMdd HH:mm",

            "yyyy-MM-dd",
            "yyyy-MM-dd HH:mm:ss",
            "yyyy-MM-dd HH:mm:ss.f",
            "yyyy-MM-dd HH:mm:ss.ff",
            "yyyy-MM-dd HH:mm:ss.fff",
            "yyyy-MM-dd HH:mm",

            "dd-MMM-yyyy",
            "dd-MMM-yyyy",
            "dd MM yyyy",
            "dd-MM-yyyy",
            "dd/MM/yyyy",

            "dd-MMM-yyyy HH:mm:ss",
            "dd-MMM-yyyy HH:mm",
            "dd-MMM-yyyy HH:mm",
            "dd-MMM-yyyy HH:mm:ss",
            "dd-MMM-yyyy HH:mm:ss.f",
            "dd-MMM-yyyy HH:mm:ss.ff",
            "dd-MMM-yyyy HH:mm:ss.fff",
            "dd MM yyyy HH:mm:ss",
            "dd-MM-yyyy HH:mm",
            "dd-MM-yyyy HH:mm:ss",
            "dd-MM-yyyy HH:mm:f",
            "dd-MM-yyyy HH:mm:ff",
            "dd-MM-yyyy HH:mm:fff",
            "dd/MM/yyyy HH:mm:ss",
            "dd/MM/yyyy HH:mm",
            "dd/MM/yyyy HH:mm:ss",
            "dd/MM/yyyy HH:mm:f",
            "dd/MM/yyyy HH:mm:ff",
            "dd/MM/yyyy HH:mm:fff",

            "dd/MM/yyyy HH:mm:ss",
            "yyyy-MM-dd-HH-mm-ss",

            "HH:mm", //used in MobileCollectionForms
            "HH:mm:ss", //used in MobileCollectionForms

            "dd/MM/yy", //potential appearance in MDB - used in CorrectedReadingForms and StreamGaugingForms (distinct)
            "dd MMM yy"
        };

        public static string DefaultSmallDateTime => "dd/MM/yyyy HH:mm";

        #region Public Members

        /// <summary>
        /// Reads the text with any pattern in dateFormats and writes it out with
        /// DateTimeConstants.DateFormat; blank input and failures behave as in the two-argument
        /// overload.
        /// </summary>
        public static string ParseDateTime(string date)
        {
            return ParseDateTime(date, CalveTix.GALLALIA.Constants.DateTimeConstants.DateFormat);
        }

        /// <summary>
        /// Keeps the time part; same as passing removeTime false.
        /// </summary>
        public static DateTime ParseDateTimeAsDateTime(string date)
        {
            return ParseDateTimeAsDateTime(date, false);
        }

        public static DateTime ParseDateTimeAsDateTime(string date, bool removeTime)
        {
            // Runs before the blank check, so it runs on every call, blank input included.
            App.SetBritishFormats();

            DateTime dt = DateTime.MinValue;

            // The trim only decides blankness; the untrimmed text is parsed, and with
            // DateTimeStyles.None surrounding spaces make the match fail. A blank result of
            // MinValue can't be told apart from a real MinValue.
            if (date == null || string.IsNullOrEmpty(date.Trim()))
            {
                return dt;
            }

            try
            {
                dt = DateTime.ParseExact(date, dateFormats, null, System.Globalization.DateTimeStyles.None);

                if (removeTime)
                {
                    // Date keeps the day and zeroes the clock, so 14:30 becomes 00:00:00 on the
                    // same day.
                    dt = dt.Date;
                }

                return dt;
            }
            catch (Exception e)
            {
                // FormatException and any other failure become a plain Exception; the original is
                // kept as InnerException.
                throw new Exception("Could not format '" + date + "' as valid DateTime object.", e);
            }
        }

        /// <summary>
        /// Matches one caller-given pattern only, not dateFormats, and skips App.SetBritishFormats.
        /// </summary>
        public static DateTime ParseDateTimeAsDateTime(string date, string formatter)
        {
            if (date == null || string.IsNullOrEmpty(date.Trim()))
            {
                return DateTime.MinValue;
            }

            try
            {
                var dateTime = DateTime.ParseExact(date, formatter, null, System.Globalization.DateTimeStyles.None);
                return dateTime;
            }
            catch (Exception e)
            {
                throw new Exception("Could not format '" + date + "' as valid DateTime object.", e);
            }
        }

        public static string ParseDateTime(string date, string formatter)
        {
            // Unlike the DateTime overloads, only null or "" count as blank; whitespace-only text
            // reaches ParseExact, fails and throws.
            if (string.IsNullOrEmpty(date))
            {
                return "";
            }

            try
            {
                // The formatter only shapes the output; the input must still match an entry in
                // dateFormats.
                var dateTime = DateTime.ParseExact(date, dateFormats, null, System.Globalization.DateTimeStyles.None);
                return dateTime.ToString(formatter);
            }
            catch (Exception e)
            {
                throw new Exception("Could not format '" + date + "' as valid DateTime object.", e);
            }
        }

        public static string FormatDate(object colDate, string formatter)
        {
            return FormatDate(colDate, formatter, false);
        }

        public static string FormatDate(object colDate, string formatter, bool emptyIfInvalidDate)
        {
            // For a boxed DateTime, its current-culture ToString text is what gets parsed, so that
            // text must match one of dateFormats.
            if (colDate == null || colDate.ToString().Trim().Length <= 0)
            {
                return string.Empty;
            }

            try
            {
                return ParseDateTime(colDate.ToString(), formatter);
            }
            catch
            {
                // A bare throw rethrows the wrapped Exception from ParseDateTime with its stack
                // intact.
                if (emptyIfInvalidDate)
                {
                    return string.Empty;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns whole seconds between dt and the Unix epoch read as local clock time. For
        /// example, at UTC+1 the epoch becomes 01:00 local, so dt at 01:00:30 on that day gives 30.
        /// </summary>
        public static int ToUnixTime(DateTime dt)
        {
            App.SetBritishFormats();

            // A DateTime with no Kind is treated as UTC by ToLocalTime, so this moves the epoch
            // into local time. Subtract ignores Kind, so dt is taken to be local.
            DateTime javaMidnight = new DateTime(1970, 1, 1).ToLocalTime();
            TimeSpan diff = dt.Subtract(javaMidnight);
            // Casting to int drops the fraction of a second.
            return (int)diff.TotalSeconds;
        }

        /// <summary>
        /// Returns 23:59:00 on dt's day, not 00:00; for example, 08:10 becomes 23:59:00 the same
        /// day.
        /// </summary>
        public static DateTime SetToMidnight(DateTime dt)
        {
            DateTime tempDate;

            tempDate = dt.Date;
            tempDate = tempDate.AddHours(23);
            tempDate = tempDate.AddMinutes(59);
            tempDate = tempDate.AddSeconds(0);

            return tempDate;
        }

        public static DateTime GetDate(DateTime dt)
        {
            return dt.Date;
        }

        /// <summary>
        /// Null stays null; otherwise the time is cut off as in the overload above.
        /// </summary>
        public static DateTime? GetDate(DateTime? dt)
        {
            return dt?.Date;
        }
        #endregion
    }
}
