/*
 * Runs the phone's local database against a new file in the temp folder for each test. The first
 * test checks that saving one item twice leaves a single, updated row. The second checks that
 * clearing the user tables empties the user, authorisation, health board and local settings tables
 * while error logs and screenshot audits remain.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CalveTix.Models.PhoneDatabase;
using Xunit;

namespace CalveTix.Tests
{
    public class PhoneDatabaseTests
    {
        /// <summary>
        /// A new GUID-named file on each call keeps the tests apart, so rows left by one test never
        /// count in another test's Single or Empty check.
        /// </summary>
        static PhoneDatabase NewDatabase() => new PhoneDatabase(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3"));

        [Fact]
        public async Task SavingTwiceUpdatesTheSameRow()
        {
            var database = NewDatabase();
            var log = new ErrorLog { ErrorMessage = "Timeout", SentToService = false };
            // The second save of the same object must update its row, not insert another;
            // Assert.Single below fails if a second row was added.
            await database.SaveItemAsync(log);
            log.SentToService = true;
            await database.SaveItemAsync(log);

            var logs = await database.GetItemsAsync<ErrorLog>();
            Assert.Single(logs);
            Assert.True(logs[0].SentToService);
            // No user was ever saved, so reading the singleton from an empty table is expected to
            // give null rather than throw.
            Assert.Null(await database.GetSingletonAsync<User>());
        }

        [Fact]
        public async Task ClearUserTablesKeepsUnsentLogs()
        {
            var database = NewDatabase();
            await database.SaveItemAsync(new User { Username = "jones" });
            await database.SaveItemAsync(new Authorisation { AuthorisationId = Guid.NewGuid(), Email = "jones@example.org" });
            await database.SaveItemAsync(new HealthBoard { IssuingAuthority = 7, DisplayName = "Cardiff" });
            await database.SaveItemAsync(new LocalSettings { FingerprintEnabled = true });
            await database.SaveItemAsync(new ErrorLog { ErrorMessage = "Timeout" });
            await database.SaveItemAsync(new ScreenshotAudit { Page = "PatientPage" });

            // ClearUserTables is not awaited, so the reads that follow depend on the rows being
            // gone by the time the call returns.
            database.ClearUserTables();

            Assert.Null(await database.GetSingletonAsync<User>());
            Assert.Null(await database.GetSingletonAsync<Authorisation>());
            Assert.Empty(await database.GetItemsAsync<HealthBoard>());
            Assert.Null(await database.GetSingletonAsync<LocalSettings>());
            // These two tables survive the clear, so each still holds the one row saved above.
            Assert.Equal("Timeout", (await database.GetSingletonAsync<ErrorLog>()).ErrorMessage);
            Assert.Equal("PatientPage", (await database.GetSingletonAsync<ScreenshotAudit>()).Page);
        }
    }
}
