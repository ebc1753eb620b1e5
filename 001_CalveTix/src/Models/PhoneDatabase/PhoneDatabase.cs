using System;
using SQLite;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.Models.PhoneDatabase
{

    /// <summary>
    /// Base for every local SQLite-net table. ID is the auto-incremented primary key and is
    /// assigned on insert.
    /// </summary>
    public class DatabaseItem
    {
        [AutoIncrement, PrimaryKey]
        public int ID { get; set; }
    }

    public class Authorisation : DatabaseItem
    {
        public Guid AuthorisationId { get; set; }
        public string Email { get; set; }
        public DateTime Date { get; set; }
        public DateTimeOffset AzureExpiresOn { get; set; }
    }

    public class User : DatabaseItem
    {
        public string Username { get; set; }
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string JobDepartment { get; set; }
        public string JobDescription { get; set; }
        public string Email { get; set; }
        public bool SuperUser { get; set; }
        /// <summary>
        /// Compared, as its decimal string, with identifier domains to choose which hospital number
        /// to show.
        /// </summary>
        public int CurrentIssuingAuthority { get; set; }
        public string GMC { get; set; }
    }

    public class VersionCheckItem : DatabaseItem
    {
        public int ID { get; set; }
        public int OperatingSystem { get; set; }
        public string VersionNumber { get; set; }
        public bool RequiredUpdate { get; set; }
    }

    public class ErrorLog : DatabaseItem
    {
        public string Page { get; set; }
        public string ErrorMessage { get; set; }
        public string StackTrace { get; set; }
        public DateTime DateTime { get; set; }
        public bool SentToService { get; set; }

        /// <summary>
        /// Computed from DateTime on each read with the shared DateTimeFormat constant.
        /// </summary>
        public string FormattedDateTime => DateTime.ToString(DateTimeConstants.DateTimeFormat);
    }

    public class ScreenshotAudit : DatabaseItem
    {
        public string Page { get; set; }
        public DateTime DateTaken { get; set; }
        public bool SentToService { get; set; }
    }

    public class LocalSettings : DatabaseItem
    {
        public bool FingerprintEnabled { get; set; }
    }

    public class HealthBoard : DatabaseItem
    {
        public int IssuingAuthority { get; set; }
        public string DisplayName { get; set; }
        public int NoNotifacations { get; set; }
    }

    /// <summary>
    /// Per-user flags. They match the statuses ResultHistoryItem.ResultTypeLabel shows (In
    /// Progress, Preliminary, Authorised, Updated, Under Review), plus POCT.
    /// </summary>
    public class NotificationSettings : DatabaseItem
    {
        public string Username { get; set; }
        public bool InProgress { get; set; }
        public bool Preliminary { get; set; }
        public bool Authorised { get; set; }
        public bool Updated { get; set; }
        public bool UnderReview { get; set; }
        public bool POCT { get; set; }

        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
    }

    public class MessageOfTheDayItem : DatabaseItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
