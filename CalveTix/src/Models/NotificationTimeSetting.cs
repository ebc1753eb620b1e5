/*
 * One user's notification schedule: an always-on flag and, for each weekday, an on flag with an
 * optional start and end time of day.
 */
using System;

namespace CalveTix.Models
{
    /// <summary>
    /// The seven days follow the same pattern of an On flag and Start and End times, so any logic
    /// reading them has to handle each day by name.
    /// </summary>
    public class NotificationTimeSetting
    {
        public string Username { get; set; }
        public bool AlwaysOn { get; set; }

        public bool MondayOn { get; set; }
        /// <summary>
        /// Start and End are nullable TimeSpans, so a day can be switched on while no time window
        /// is stored for it.
        /// </summary>
        public TimeSpan? MondayStart { get; set; }
        public TimeSpan? MondayEnd { get; set; }

        public bool TuesdayOn { get; set; }
        public TimeSpan? TuesdayStart { get; set; }
        public TimeSpan? TuesdayEnd { get; set; }

        public bool WednesdayOn { get; set; }
        public TimeSpan? WednesdayStart { get; set; }
        public TimeSpan? WednesdayEnd { get; set; }

        public bool ThursdayOn { get; set; }
        public TimeSpan? ThursdayStart { get; set; }
        public TimeSpan? ThursdayEnd { get; set; }

        public bool FridayOn { get; set; }
        public TimeSpan? FridayStart { get; set; }
        public TimeSpan? FridayEnd { get; set; }

        public bool SaturdayOn { get; set; }
        public TimeSpan? SaturdayStart { get; set; }
        public TimeSpan? SaturdayEnd { get; set; }

        public bool SundayOn { get; set; }
        public TimeSpan? SundayStart { get; set; }
        public TimeSpan? SundayEnd { get; set; }
    }
}
