using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Xamarin.Essentials;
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

    /// <summary>
    /// The local SQLite store behind App.PhoneDatabase, a file in the app's data folder.
    /// </summary>
    public class PhoneDatabase
    {
        /// <summary>
        /// What belongs to the signed-in user; error logs and screenshot audits stay until they
        /// have been sent.
        /// </summary>
        private static readonly Type[] UserTables = { typeof(Authorisation), typeof(User), typeof(HealthBoard), typeof(NotificationSettings), typeof(LocalSettings) };

        private readonly SQLiteAsyncConnection _database;
        private readonly Task _tablesCreated;

        public PhoneDatabase() : this(Path.Combine(FileSystem.AppDataDirectory, "CalveTix.db3"))
        {
        }

        public PhoneDatabase(string databasePath)
        {
            _database = new SQLiteAsyncConnection(databasePath);
            _tablesCreated = _database.CreateTablesAsync(CreateFlags.None, UserTables.Concat(new[] { typeof(ErrorLog), typeof(ScreenshotAudit) }).ToArray());
        }

        // Callers block on .Result from the UI thread, so no continuation here waits for it.

        /// <summary>
        /// The first row of a table that holds one row, or null when it is empty.
        /// </summary>
        public async Task<T> GetSingletonAsync<T>() where T : DatabaseItem, new()
        {
            await _tablesCreated.ConfigureAwait(false);
            return await _database.Table<T>().FirstOrDefaultAsync().ConfigureAwait(false);
        }

        public async Task<List<T>> GetItemsAsync<T>() where T : DatabaseItem, new()
        {
            await _tablesCreated.ConfigureAwait(false);
            return await _database.Table<T>().ToListAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Inserts a new item (ID 0, which is then set), else stores it under its ID (the row
        /// with that ID is replaced, or added if there is none).
        /// </summary>
        public async Task<int> SaveItemAsync<T>(T item) where T : DatabaseItem, new()
        {
            await _tablesCreated.ConfigureAwait(false);
            if (item.ID != 0)
            {
                return await _database.InsertOrReplaceAsync(item).ConfigureAwait(false);
            }
            return await _database.InsertAsync(item).ConfigureAwait(false);
        }

        public async Task<int> DeleteAllAsync<T>() where T : DatabaseItem, new()
        {
            await _tablesCreated.ConfigureAwait(false);
            return await _database.DeleteAllAsync<T>().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns once the tables are empty: log-out calls it without waiting and the next sign-in saves into them.
        /// </summary>
        public void ClearUserTables()
        {
            _tablesCreated.Wait();
            var connection = _database.GetConnection();
            using (connection.Lock())
            {
                foreach (var table in UserTables)
                {
                    connection.DeleteAll(connection.GetMapping(table));
                }
            }
        }
    }
}
