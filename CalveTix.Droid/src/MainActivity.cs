/*
 * Android entry activity that starts Xamarin.Forms, the popup, barcode, fingerprint and
 * current-activity plugins, global exception logging and Firebase push registration, then loads
 * the shared App. Initialization order matters: Forms is initialized before LoadApplication, and
 * the theme is applied after it because SetTheme writes into Application.Current.Resources. The
 * session helper gets a duration and an expiry callback, and every user interaction extends the
 * session. The theme follows the system night flag at startup and later "ModeChanged" messages.
 * When no debugger is attached, the window is marked secure on create and on each resume.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Extensions;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Plugin.CurrentActivity;
using Rg.Plugins.Popup;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Mobile;
using CalveTix.Droid.Helpers;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Styles;

namespace CalveTix.Droid
{
    /// <summary>
    /// Because rotation and screen-size changes are handled by the activity itself rather than by
    /// recreating it, OnCreate and its MessagingCenter subscription do not run again on rotate.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", Icon = "@mipmap/icon", Theme = "@style/MyTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // These layouts are set before base.OnCreate so the Forms activity uses them when it
            // builds its tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            base.OnCreate(savedInstanceState);

            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            this.Window.SetStatusBarColor(Xamarin.Forms.Color.FromHex("#2C3E72").ToAndroid());


            #region Nuget Packages Initializing
            Popup.Init(this);
            // Both handlers route to LogUnhandledException, which drops null exceptions.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

            #region Nuget Packages
            MobileBarcodeScanner.Initialize(Application);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            // The resolver runs only when the fingerprint plugin needs an activity, so it can rely
            // on CrossCurrentActivity being initialized on the next statement.
            Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() =>
            {
                return Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            });
            CrossCurrentActivity.Current.Init(this.Application);
            #endregion
            #endregion

            // This async void call is not awaited, so channel creation and the Firebase token
            // fetch continue while the app loads below.
            RegisterForRemoteNotifications();
            var app = new App(new OSHelper(this));
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(app);

            // The duration is set to 10 seconds after the app is loaded.
            CalveTix.GALLALIA.Helpers.SessionManagerHelper.Instance.SessionDuration = TimeSpan.FromSeconds(10); // Session Duration
            CalveTix.GALLALIA.Helpers.SessionManagerHelper.Instance.OnSessionExpired = HandleSessionExpired;

            // The secure flag blocks screenshots and screen capture of the window, and it is
            // skipped while debugging.
            if (!Debugger.IsAttached)
            {
                Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }

            SetAppTheme();
            // Any Page can send this message with a ThemeState to switch themes at runtime.
            MessagingCenter.Subscribe<Page, ThemeState>(this, "ModeChanged", OnModeChanged);
        }

        private void OnModeChanged(Page arg1, ThemeState theme)
        {
            // The AppCompat night mode is set so native views match, and then the Forms resource
            // dictionaries are swapped.
            Delegate.SetLocalNightMode(theme == ThemeState.Light ? AppCompatDelegate.ModeNightNo : AppCompatDelegate.ModeNightYes);
            SetTheme(theme);
        }

        private void SetAppTheme()
        {
            // UiMode is a bit field, so only the night bits are compared; if NightYes is set, the
            // Dark theme is used.
            var hasNightFlag = (Resources.Configuration.UiMode & UiMode.NightYes) == UiMode.NightYes;
            SetTheme(hasNightFlag ? ThemeState.Dark : ThemeState.Light);
        }

        private void SetTheme(ThemeState mode)
        {
            // The dark branch returns early when the app is already dark so the dictionaries are
            // not rebuilt. The light branch always rebuilds them.
            if (mode == ThemeState.Dark)
            {
                if (App.AppTheme == ThemeState.Dark)
                    return;

                App.DarkMode = true;
                // The theme is merged into the app's resources, so the styles and converters App
                // added stay; it takes the place of the theme merged before it.
                Xamarin.Forms.Application.Current.Resources.MergedDictionaries.Clear();
                Xamarin.Forms.Application.Current.Resources.MergedDictionaries.Add(new GeneralThemeDark());

            }
            else
            {
                Xamarin.Forms.Application.Current.Resources.MergedDictionaries.Clear();
                Xamarin.Forms.Application.Current.Resources.MergedDictionaries.Add(new GeneralThemeLight());
                App.DarkMode = false;
            }

            App.AppTheme = mode;
        }

        public async void RegisterForRemoteNotifications()
        {
            // Notifications are re-enabled on every launch; the stored value is the string
            // "False".
            await SecureStorage.SetAsync(SecureStorageConstants.DisableNotifications, false.ToString());

            // Notification channels exist only from API 26 (Oreo), and older versions post without
            // one.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel("TestResults", "Test Result Notifications", NotificationImportance.High)
                {
                    Description = "Test Result notifications are sent via this Channel"
                };

                NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.CreateNotificationChannel(channel);
            }

            var intent = new Intent(this, typeof(FirebaseIIDService));
            StartService(intent);
            // Because of ConfigureAwait(false), the token work may resume off the UI thread.
            await OnTokenRefreshAsync().ConfigureAwait(false);
        }

        async Task OnTokenRefreshAsync()
        {
            // Initialize Firebase
            Firebase.FirebaseApp.InitializeApp(this);

            Android.Gms.Tasks.Task task = Firebase.Iid.FirebaseInstanceId.Instance.GetInstanceId();
            // AsAsync turns the Play Services task into an awaitable that yields the instance-id
            // result.
            var result = await task.AsAsync<Firebase.Iid.IInstanceIdResult>();
            var token = result.Token;

            await SecureStorage.SetAsync(SecureStorageConstants.NotificationToken, token);
            // The token is always stored, but it is sent to the server only when a user is logged
            // in.
            if (App.LoggedIn)
            {
                await App.ServiceManager.Result.UpdateNotificationTokenAsync();
            }
        }

        /// <summary>
        /// Android calls this for touch, key and trackball events, so any of these keeps the
        /// session alive.
        /// </summary>
        public override void OnUserInteraction()
        {
            base.OnUserInteraction();
            CalveTix.GALLALIA.Helpers.SessionManagerHelper.Instance.ExtendSession();
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Activity results are passed to ADAL so that a pending interactive sign-in can
            // complete.
            AuthenticationAgentContinuationHelper.SetAuthenticationAgentContinuationEventArgs(requestCode, resultCode, data);
        }

        void HandleSessionExpired(object sender, EventArgs e)
        {
            CalveTix.GALLALIA.Helpers.SessionManagerHelper.Instance.SessionExpired();
        }

        static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
        {
            LogUnhandledException(unobservedTaskExceptionEventArgs.Exception);
        }
        static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject is typed as object, so a non-Exception value becomes null and is
            // ignored.
            LogUnhandledException(unhandledExceptionEventArgs.ExceptionObject as Exception);
        }
        static void LogUnhandledException(Exception exception)
        {
            if (exception == null) return;

            ErrorLogHelper.LogAndSend(exception);
        }

        public override void OnBackPressed()
        {
            // Open popups get the first chance to handle back, and base.OnBackPressed is passed as
            // the fallback.
            Popup.SendBackPressed(base.OnBackPressed);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The flag is reapplied each time the activity returns to the foreground.
            if (!Debugger.IsAttached)
            {
                Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }


        }
        /// <summary>
        /// This override and OnSearchRequested only defer to the base behaviour.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu p0)
        {
            return base.OnPrepareOptionsMenu(p0);
        }

        public override bool OnSearchRequested(SearchEvent p0)
        {
            return base.OnSearchRequested(p0);
        }


        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {

            // Results go to Plugin.Permissions so its pending permission requests complete; the
            // base implementation is not called.
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);


        }
    }
}
