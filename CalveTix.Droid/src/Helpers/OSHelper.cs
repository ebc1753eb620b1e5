/*
 * Wraps Android platform services behind IOSHelper: the app version, the API level, keyboard
 * hiding, cookie clearing, checking for a ready SIM, and turning push notifications on or off
 * through Firebase. Every platform call goes through the MainActivity given to the constructor.
 * The GenericAsync family awaits one or more tasks and stores their results and the elapsed time
 * in MyResults. Each of these calls first replaces MyResults with a fresh instance, so a caller
 * must read MyResults after its call finishes and before starting another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.GALLALIA.Helpers;
using Essentials = Xamarin.Essentials;
using Android.Telephony;
using CalveTix.GALLALIA.Constants;
using Firebase.Iid;
using Android.Widget;
using Android.OS;
using Android.Gms.Extensions;
using Firebase;

namespace CalveTix.Droid.Helpers
{
    public class OSHelper : IOSHelper
    {
        /// <summary>
        /// Holds the outcome of the most recent GenericAsync call: one value in SingleResult, or a
        /// list in MultipleResults, plus the elapsed seconds in SingleTime.
        /// </summary>
        public CalveTix.Models.CustomModels.AsyncResults MyResults { get; set; } = new CalveTix.Models.CustomModels.AsyncResults();

        /// <summary>
        /// Store the platform-specific Context object in the _context member field.
        /// </summary>
        /// <param name="context">A platform-specific context object.</param>
        /// <example>
        /// On Android, the MainActivity class inherits from the Activity class, which in turn
        /// inherits from the Context class. Therefore it's appropriate to declare the Context
        /// of the constructor, since we are going to pass a MainActivity instance into the
        /// constructor.
        /// </example>
        public OSHelper(MainActivity context)
        {
            _context = context;
        }
        /// <summary>
        /// Used by every Android call in this class, for system services, package info, starting
        /// and stopping services, and the focused window.
        /// </summary>
        private readonly MainActivity _context;

        /// <summary>
        /// Returns the task from DataAccess.ServiceManager.GetInstance without awaiting it, so the
        /// caller awaits it.
        /// </summary>
        public Task<IServiceManager> GetServiceManager()
        {
            return DataAccess.ServiceManager.GetInstance();
        }

        public void SetBadgeNumber(int number)
        {
            // Material design guidlines specify badges are a no-no
        }

        public void ClearCookies()
        {
            // The CookieManager instance is the cookie store used by Android WebViews in this
            // process, so removing all cookies drops every WebView session.
            Android.Webkit.CookieManager cookieMonster = Android.Webkit.CookieManager.Instance;
            cookieMonster.RemoveAllCookie();
        }

        public string GetVersion()
        {
            // Passing 0 as the flags asks for no extra package data; only VersionName is read.
            return _context.PackageManager.GetPackageInfo(_context.PackageName, 0).VersionName;
        }

        public string GetOSVersion()
        {
            // SdkInt is the BuildVersionCodes enum, so the text is that enum value's string form,
            // not the user-visible release number.
            return Android.OS.Build.VERSION.SdkInt.ToString();
        }

        public void HideKeyboard()
        {
            // The null-conditional operators mean that a missing context or input service turns
            // this into a no-op rather than an exception.
            var imm = _context?.GetSystemService(Android.Content.Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            // When no view has focus, CurrentFocus is null and a null window token is passed on.
            imm?.HideSoftInputFromWindow(_context?.CurrentFocus?.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
        }

        public bool CallAvailable()
        {
            // Checks SIM slots 0, 1 and 2 separately; a slot counts only when its state is exactly
            // Ready, so an absent, locked or not-yet-ready card counts as unavailable.
            bool sim1 = (_context.GetSystemService(Android.Content.Context.TelephonyService) as Android.Telephony.TelephonyManager).GetSimState(0) == Android.Telephony.SimState.Ready;
            bool sim2 = (_context.GetSystemService(Android.Content.Context.TelephonyService) as Android.Telephony.TelephonyManager).GetSimState(1) == Android.Telephony.SimState.Ready;
            bool sim3 = (_context.GetSystemService(Android.Content.Context.TelephonyService) as Android.Telephony.TelephonyManager).GetSimState(2) == Android.Telephony.SimState.Ready;

            // For example, a phone with one ready card in slot 1 gives false, true, false, which
            // makes the result true.
            bool result = sim1 || sim2 || sim3;
            return result;
        }

        public async void RegisterForRemoteNotifications()
        {
            // The opt-out flag is stored as the text of a bool, here "False";
            // UnregisterForRemoteNotifications stores "True" under the same key.
            await Essentials.SecureStorage.SetAsync(SecureStorageConstants.DisableNotifications, false.ToString());
            // Notification channels exist only from API 26 (O) onward, so older devices skip
            // channel creation.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                // The channel id "TestResults" is the id that notifications must name to be posted
                // on this channel; High importance lets them appear as heads-up alerts.
                var channel = new Android.App.NotificationChannel("TestResults", "Test Result Notifications", Android.App.NotificationImportance.High)
                {
                    Description = "Test Result notifications are sent via this Channel"
                };
                Android.App.NotificationManager notificationManager = (Android.App.NotificationManager)_context.GetSystemService(Android.App.Activity.NotificationService);
                notificationManager.CreateNotificationChannel(channel);
            }
            // Starts FirebaseIIDService before the token is fetched;
            // UnregisterForRemoteNotifications stops the same service.
            var intent = new Android.Content.Intent(_context, typeof(FirebaseIIDService));
            _context.StartService(intent);
            await OnTokenRefreshAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the current Firebase token, stores it in secure storage, and sends it to the server
        /// only when a user is logged in.
        /// </summary>
        private async Task OnTokenRefreshAsync()
        {
            // The Firebase app is initialized before FirebaseInstanceId is used.
            FirebaseApp.InitializeApp(Android.App.Application.Context);

            // AsAsync converts the Google Play Services task into an awaitable task of
            // IInstanceIdResult.
            var instanceIdResult = await FirebaseInstanceId.Instance.GetInstanceId().AsAsync<IInstanceIdResult>();
            var refreshedToken = instanceIdResult.Token;
            await Essentials.SecureStorage.SetAsync(SecureStorageConstants.NotificationToken, refreshedToken);
            // When no one is logged in, the token is only stored locally.
            if (App.LoggedIn)
            {
                // App.ServiceManager is a task, and reading Result waits for it to finish before
                // the update call.
                await App.ServiceManager.Result.UpdateNotificationTokenAsync();
            }
        }

        /// <summary>
        /// Records the opt-out and stops FirebaseIIDService; the stored token itself is left in
        /// place.
        /// </summary>
        public async void UnregisterForRemoteNotifications()
        {
            await Essentials.SecureStorage.SetAsync(SecureStorageConstants.DisableNotifications, true.ToString());
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                Android.App.NotificationManager notificationManager = (Android.App.NotificationManager)_context.GetSystemService(Android.App.Activity.NotificationService);
                notificationManager.NotificationChannels.Clear();
            }
            var intent = new Android.Content.Intent(_context, typeof(FirebaseIIDService));
            _context.StopService(intent);
        }

        /// <summary>
        /// Awaits the continuation rather than the task itself, so the result and time are recorded
        /// before this method returns true.
        /// </summary>
        public async Task<object> GenericAsyncSingle<T1>(Task<T1> task)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            await task.ContinueWith((ta) =>
            {
                MyResults.SingleResult = ta.Result;
                StopTimer(stopWatch);
            });
            return true;
        }

        public async Task<object> GenericAsync<T>(Models.CustomModels.AsyncParameter<T> asyncParameter)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            await asyncParameter.AsyncTask.ContinueWith((ta) =>
            {
                // When the task faults, the error is shown and logged, and MyResults keeps no
                // result and no elapsed time.
                if (asyncParameter.AsyncTask.IsFaulted)
                {
                    ErrorHelper.DisplayAndLogError(asyncParameter.AsyncTask.Exception);
                }
                else
                {
                    MyResults.SingleResult = ta.Result;
                    StopTimer(stopWatch);
                }
            });
            return true;
        }

        public async Task<object> GenericAsyncSingleParam<T1>(Task<T1> task, object param)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            await task.ContinueWith((ta) =>
            {
                MyResults.SingleResult = ta.Result;
                StopTimer(stopWatch);
                // The caller's param is stored with the result so it can be read back together
                // with it.
                MyResults.Parameter = param;
            });
            return true;
        }

        public async Task<object> GenericAsyncMulitple<T1, T2>(Task<T1> task1, Task<T2> task2)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            // WhenAll waits until both tasks finish, so reading Result afterwards does not block.
            await Task.WhenAll(new List<Task>() { task1, task2 });
            // Results are added in argument order, not in the order the tasks complete: if task2
            // finishes first, task1's result is still at index 0.
            MyResults.MultipleResults.Add(task1.Result);
            MyResults.MultipleResults.Add(task2.Result);
            StopTimer(stopWatch);
            return true;
        }
        public async Task<object> GenericAsyncMulitple9<T1, T2, T3, T4, T5, T6, T7, T8, T9>(Task<T1> task1, Task<T2> task2, Task<T3> task3, Task<T4> task4, Task<T5> task5, Task<T6> task6, Task<T7> task7, Task<T8> task8, Task<T9> task9)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            // The nine results land in MultipleResults at indexes 0 to 8, matching task1 to task9.
            await Task.WhenAll(new List<Task>() { task1, task2, task3, task4, task5, task6, task7, task8, task9 });
            MyResults.MultipleResults.Add(task1.Result);
            MyResults.MultipleResults.Add(task2.Result);
            MyResults.MultipleResults.Add(task3.Result);
            MyResults.MultipleResults.Add(task4.Result);
            MyResults.MultipleResults.Add(task5.Result);
            MyResults.MultipleResults.Add(task6.Result);
            MyResults.MultipleResults.Add(task7.Result);
            MyResults.MultipleResults.Add(task8.Result);
            MyResults.MultipleResults.Add(task9.Result);
            StopTimer(stopWatch);
            return true;

        }

        /// <summary>
        /// Writes to whichever MyResults is current, so it must run after the calling method has
        /// replaced MyResults.
        /// </summary>
        private void StopTimer(System.Diagnostics.Stopwatch stopWatch)
        {
            stopWatch.Stop();
            // TotalSeconds is fractional; for example, 1,250 ms is stored as 1.25.
            MyResults.SingleTime = stopWatch.Elapsed.TotalSeconds;
        }

        public async Task<object> GenericAsyncMulitple3<T1, T2, T3>(Task<T1> task1, Task<T2> task2, Task<T3> task3)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            // Same pattern as the two-task form, giving three results in argument order.
            await Task.WhenAll(new List<Task>() { task1, task2, task3 });
            MyResults.MultipleResults.Add(task1.Result);
            MyResults.MultipleResults.Add(task2.Result);
            MyResults.MultipleResults.Add(task3.Result);
            StopTimer(stopWatch);
            return true;
        }

        public async Task<object> GenericAsyncMulitple4<T1, T2, T3, T4>(Task<T1> task1, Task<T2> task2, Task<T3> task3, Task<T4> task4)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            // Four results, stored at indexes 0 to 3 in argument order.
            await Task.WhenAll(new List<Task>() { task1, task2, task3, task4 });
            MyResults.MultipleResults.Add(task1.Result);
            MyResults.MultipleResults.Add(task2.Result);
            MyResults.MultipleResults.Add(task3.Result);
            MyResults.MultipleResults.Add(task4.Result);
            StopTimer(stopWatch);
            return true;
        }

        public async Task<object> GenericAsyncMulitple2<T1, T2>(Task<T1> task1, Task<T2> task2)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            // Behaves the same as GenericAsyncMulitple, with the same two-task signature.
            await Task.WhenAll(new List<Task>() { task1, task2 });
            MyResults.MultipleResults.Add(task1.Result);
            MyResults.MultipleResults.Add(task2.Result);
            StopTimer(stopWatch);
            return true;
        }

        public async Task<object> GenericAsyncMulitpleArray<T1>(List<Task<T1>> tasks)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            MyResults = new Models.CustomModels.AsyncResults();
            // For an empty list, WhenAll completes at once and MultipleResults stays empty, with a
            // near-zero time recorded.
            await Task.WhenAll(tasks);
            // Results follow the list's order, so MultipleResults lines up index for index with
            // the tasks.
            foreach (var task in tasks)
            {
                MyResults.MultipleResults.Add(task.Result);
            }
            StopTimer(stopWatch);
            return true;
        }

        public Task GeneralForgetAndRunAsync([System.Runtime.CompilerServices.CallerMemberName] string taskName = null, int delayInSeconds = 1, System.Threading.CancellationToken cancellationToken = default, Action taskAction = null)
        {
            throw new NotSupportedException();
        }

    }
}
