/*
 * Records screenshot audit entries in the phone database and uploads those not yet sent to the
 * service. Log stores one entry stamped with the current page and time. SendUnsentLogs uploads
 * every unsent entry in one batch and flags each one as sent only after that upload returns. If
 * the upload fails, App.ScreenshotSendQueued is set and a retry is scheduled, and further sends
 * are blocked until the retry clears the flag.
 */
using System;
using System.Linq;
using CalveTix.Models.PhoneDatabase;

namespace CalveTix.GALLALIA.Helpers
{
    public static class ScreenshotAuditHelper
    {
        public static void Log()
        {
            var log = new ScreenshotAudit()
            {
                Page = App.CurrentPage,
                DateTaken = DateTime.Now,
                SentToService = false
            };

            App.PhoneDatabase.SaveItemAsync(log);
        }

        public static void LogAndSend()
        {
            Log();
            SendUnsentLogs();
        }

        public static async void SendUnsentLogs()
        {
            var screenshots = await App.PhoneDatabase.GetItemsAsync<ScreenshotAudit>();
            var unsentScreenshots = screenshots.Where(x => x.SentToService == false).ToList();

            // An empty unsent list does nothing, and while a retry is pending the flag stops a
            // second upload of the same entries.
            if (unsentScreenshots.Any() && !App.ScreenshotSendQueued)
            {
                try
                {
                    await (await App.ServiceManager).AuditUserScreenshotsAsync(unsentScreenshots);
                }
                catch (Exception ex)
                {
                    // The entries stay unsent, so the scheduled retry reads and uploads them
                    // again.
                    AsyncHelper.DelayedExecution(RetrySendUnsentLogs, 300000);

                    App.ScreenshotSendQueued = true;

                    ErrorLogHelper.LogAndSend(ex);

                    return;
                }

                foreach (var screenshot in unsentScreenshots)
                {
                    screenshot.SentToService = true;
                    await App.PhoneDatabase.SaveItemAsync(screenshot);
                }

                App.ScreenshotSendQueued = false;
            }
        }

        private static void RetrySendUnsentLogs()
        {
            // The flag is cleared first because otherwise the guard in SendUnsentLogs would skip
            // this retry.
            App.ScreenshotSendQueued = false;
            SendUnsentLogs();
        }
    }
}
