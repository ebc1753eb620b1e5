/*
 * Records exceptions as unsent ErrorLog rows in the phone database and uploads all unsent rows to
 * the service. Log only stores a row. SendUnsentLogs uploads, then marks rows as sent on success.
 * If the upload fails, it schedules a retry and holds App.ErrorSendQueued so other callers skip
 * until that retry runs.
 */
using CalveTix.Models.PhoneDatabase;
using System;
using System.Linq;

namespace CalveTix.GALLALIA.Helpers
{
    public static class ErrorLogHelper
    {
        public static void Log(Exception exception,
            string additionalData = default)
        {
            var message = exception.Message;

            // Extra data goes on a new line after the exception message, while StackTrace keeps
            // the full exception text.
            if (additionalData != null)
            {
                message += "\n" + additionalData;
            }

            var errorLog = new ErrorLog
            {
                ErrorMessage = message,
                StackTrace = exception.ToString(),
                DateTime = DateTime.Now,
                Page = App.CurrentPage,
                SentToService = false
            };

            // The save is started but not awaited, so Log returns before the row is stored.
            App.PhoneDatabase.SaveItemAsync(errorLog);
        }
        public static void LogAndSend(Exception exception)
        {
            Log(exception);
            SendUnsentLogs();
        }

        public static async void SendUnsentLogs()
        {
            var ErrorLogs = await App.PhoneDatabase.GetItemsAsync<ErrorLog>();
            var unsentErrorLogs =
                ErrorLogs.Where(x => x.SentToService == false).ToList();
            
            // A queued retry means another send is already pending, so this call leaves the rows
            // for it.
            if (!unsentErrorLogs.Any() || App.ErrorSendQueued)
            {
                return;
            }
            try
            {
                await (await App.ServiceManager).UpdateErrorLogsAsync(unsentErrorLogs);
            }
            catch (Exception e)
            {
                // Retries after 300000 ms (five minutes). The flag is cleared first so the retried
                // call is not blocked by its own queue entry.
                AsyncHelper.DelayedExecution(() =>
                {
                    App.ErrorSendQueued = false;
                    SendUnsentLogs();
                }, 300000);
                App.ErrorSendQueued = true;
                // The upload failure is stored as an unsent row too, so it goes out with the next
                // successful send.
                Log(e);
                return;
            }

            // Rows are marked sent only after the upload call returned without throwing.
            foreach (var errorLog in unsentErrorLogs)
            {
                errorLog.SentToService = true;
                await App.PhoneDatabase.SaveItemAsync(errorLog);
            }
            App.ErrorSendQueued = false;
        }
    }
}
