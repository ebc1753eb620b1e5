/*
 * Keeps notification state in line with the server: the watch-list result count feeds the OS badge
 * and the current view model, and notification settings are synced between the service and a
 * single local row.
 */
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Extensions;
using CalveTix.ViewModels.ContentPages.PatientListViewModels;
using CalveTix.ViewModels.Shared;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class NotificationHelper
    {
        public static void SetNotificationCount(int count)
        {
            // The count is ignored while logged out, so the badge stays at the 0 that ClearDevice
            // set.
            if (!App.LoggedIn)
            {
                return;
            }

            App.OSHelper.SetBadgeNumber(count);

            // Only a main page whose binding context is a GeneralViewModel gets the count. The
            // badge is set either way.
            var content = Application.Current.MainPage.BindingContext as GeneralViewModel;

            if (content != null)
            {
                content.WatchListNotifications = count;
            }
        }

        public static async void UpdateNotificationCountAsync()
        {
            try
            {
                var notificationCount = 0;
                // Exceptions from task.Result rethrow at this await and land in the catch, which
                // logs and sends them.
                await (await App.ServiceManager).GetWatchListTestResultCountAsync().ContinueWith(task =>
                {
                    notificationCount = task.Result;
                });

                SetNotificationCount(notificationCount);
            }
            catch (Exception e)
            {
                ErrorLogHelper.LogAndSend(e);
            }
            
        }

        public static async Task<int> UpdateNotificationCountByIssuingAsync(int issuingAuthority)
        {
            try
            {
                var notificationCount = await (await App.ServiceManager).GetWatchListTestResultCountbyIssAuthAsync(issuingAuthority);

                return notificationCount;
            }
            catch (Exception e)
            {
                ErrorLogHelper.LogAndSend(e);
                // Returns 0 on failure, so callers cannot tell an error from an empty watch list.
                return 0;
            }
        }

        public static async Task<NotificationSettings> GetNotificationSettingsAsync()
        {
            var notificationSettings = new NotificationSettings();

            // The async continuation is unwrapped and awaited, so the method returns only after
            // the local fallback or save finishes.
            await App.ServiceManager.Result.GetNotificationSettingsAsync().ContinueWith(async c =>
            {
                // If the server has no settings, the local copy, or else a new default, is pushed
                // to the server. Otherwise the server copy replaces the local one.
                notificationSettings = c.Result;

                if (notificationSettings == null)
                {
                    notificationSettings = App.PhoneDatabase.GetSingletonAsync<NotificationSettings>().Result ?? new NotificationSettings();
                    await App.ServiceManager.Result.SaveNotificationSettingsAsync(notificationSettings);
                }
                else
                {
                    await SaveLocally(notificationSettings);
                }
            }).Unwrap();
            return notificationSettings;

        }
        private static async Task SaveLocally(DatabaseItem notificationSettings)
        {
            // The table is emptied first so it holds at most one settings row.
            await App.PhoneDatabase.DeleteAllAsync<NotificationSettings>();

            {
                var id = notificationSettings?.ID;

                if (notificationSettings != null)
                {
                    // The row is always stored with ID 1, and the caller's object then gets its
                    // own ID back. Example: a server object with ID 7 is saved as row 1 and still
                    // reads 7 afterwards.
                    notificationSettings.ID = 1;
                    await App.PhoneDatabase.SaveItemAsync(notificationSettings);
                    notificationSettings.ID = id.Value;
                }
            }
        }
        public static async Task SaveNotificationsAsync(NotificationSettings notificationSettings)
        {
            // Settings are saved locally only after the server accepts them, so a failure leaves
            // the old local copy in place.
            if (await (await App.ServiceManager).SaveNotificationSettingsAsync(notificationSettings))
            {
                await SaveLocally(notificationSettings);
            }
            else
            {
                PopupHelper.AlertAsync("Setting unable to be saved. Please try again.", "Save Failed", "OK");
            }
        }

        public static async void NotificationUpdate(GeneralViewModel viewModel)
        {
            if (viewModel is WatchListPageViewModel watchList)
            {
                // The watch-list page refreshes its own data, while any other view only updates
                // the count.
                await watchList.RefreshDataAsync();
            }
            else
            {
                UpdateNotificationCountAsync();
            }
        }
    }
}
