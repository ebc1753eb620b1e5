using System;
using System.IO;
using System.Threading;
using Android.OS;
using CalveTix.Droid;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using CalveTix.Models.PhoneDatabase;
using Plugin.Fingerprint;
using Plugin.Messaging;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>
    /// Push notifications, notification settings and times, list defaults, fingerprint, profile, support,
    /// infection control and the error log, driven as the host example drives the app.
    /// </summary>
    public class SettingsJobsTests : IDisposable
    {
        readonly Server.Server server = new Server.Server();
        readonly string data = Path.Combine(Path.GetTempPath(), "calvetix-" + Guid.NewGuid().ToString("N"));

        public SettingsJobsTests()
        {
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
            // The app is one per process: what this start left signed in, timed or open ends with the test.
            Looper.MainLooper.Send(() =>
            {
                App.LoggedIn = false;
                SessionManagerHelper.Instance.EndTrackSession();
                PopupNavigation.Instance.PopAllAsync(false);
            });
            CrossFingerprint.HostAnswer = null;
            Environment.SetEnvironmentVariable("ANDROID_SIM_STATE", null);
        }

        // Started as the host example starts it, on the same data folder each time (a new start keeps what was saved).
        AndroidDevice Start(string account = "alice.jones@calvetix.example")
        {
            Environment.SetEnvironmentVariable("CALVETIX_SERVICE_URL", $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx");
            Environment.SetEnvironmentVariable("CALVETIX_DATA", data);
            Environment.SetEnvironmentVariable("CALVETIX_SIGNIN_ACCOUNT", account);
            return AndroidDevice.Start(() => new MainActivity());
        }

        // J1: signs in, sets the PIN 123456 and closes the user alert over the dashboard.
        AndroidDevice SignIn(string account = "alice.jones@calvetix.example")
        {
            var device = Start(account);
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage" && device.Popups.Count == 0), device.Screen());
            device.Input("tap LoginButton");
            Assert.True(Shows(device, "Entry PinEntry"), device.Screen());
            device.Input("type PinEntry 123456");
            device.Input("type PinReEntry 123456");
            device.Input("tap Save");
            Assert.True(Shows(device, "PageNameLabel: Dashboard") && Shows(device, "popup AlertPopupPage"), device.Screen());
            device.Input("tap OK");
            return device;
        }

        static bool Shows(AndroidDevice device, string text)
        {
            for (var i = 0; i < 100; i++, Thread.Sleep(100))
                if (device.Screen().Contains(text))
                    return true;
            return false;
        }

        static void OpenSettings(AndroidDevice device)
        {
            device.Input("tap SideMenuButton");
            device.Input("tap Settings");
            Assert.True(Shows(device, "PageNameLabel: Settings"), device.Screen());
        }

        [Fact]
        public void J27_APushShowsInAQueuedPopupAndOffersTheWatchList()
        {
            var device = SignIn();

            device.Input("push New result|A new result for PARRY, Dafydd");
            Assert.Contains("Label: A new result for PARRY, Dafydd", device.Screen());
            device.Input("tap OK");
            Assert.Contains("Do you wish to go to the Watchlist?", device.Screen());
            device.Input("tap No");
            Assert.Contains("PageNameLabel: Dashboard", device.Screen());

            device.Input("push Critical result|Potassium 6.9 for MORGAN, Gareth");
            device.Input("tap OK");
            device.Input("tap Yes");
            var screen = device.Screen();
            Assert.Contains("2 Of 2 Patients.", screen);
            Assert.Contains("MORGAN, Gareth", screen);
            Assert.Empty(device.Popups);

            // Logged out, notifications are unregistered: a push shows nothing.
            device.Input("tap SideMenuButton");
            device.Input("tap Log Out");
            device.Input("tap Yes");
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
            device.Input("push New result|A new result for PARRY, Dafydd");
            Assert.DoesNotContain("PARRY", device.Screen());
        }

        [Fact]
        public void J28_EachNotificationSwitchIsSavedAndShownOnANewStart()
        {
            var device = SignIn();
            OpenSettings(device);
            device.Input("tap Notification Settings");
            Assert.Contains("Switch InProgressSwitch: off", device.Screen());

            device.Input("tap InProgressSwitch");
            device.Input("tap POCTSwitch");
            device.Input("tap AuthorisedSwitch");

            var local = App.PhoneDatabase.GetSingletonAsync<NotificationSettings>().Result;
            Assert.Equal(1, local.ID);
            Assert.True(local.InProgress);
            Assert.False(local.POCT);
            Assert.True(local.Authorised);

            device = Start();
            device.Input("type PinEntry 123456");
            Assert.True(Shows(device, "PageNameLabel: Dashboard"), device.Screen());
            if (device.Popups.Count > 0)
                device.Input("tap OK");
            OpenSettings(device);
            device.Input("tap Notification Settings");
            var screen = device.Screen();
            Assert.Contains("Switch InProgressSwitch: on", screen);
            Assert.Contains("Switch POCTSwitch: off", screen);
            Assert.Contains("Switch AuthorisedSwitch: on", screen);
        }

        [Fact]
        public void J29_TheWeeklyScheduleIsSavedOnGoingBackAndShownAgain()
        {
            var device = SignIn("rhian.owen@calvetix.example");
            OpenSettings(device);
            device.Input("tap Notification Times");
            Assert.True(Shows(device, "Label: Always On"), device.Screen());
            // Nothing stored yet: always on, the days hidden.
            Assert.DoesNotContain("Label: Monday", device.Screen());

            device.Input("tap AlwaysOnToggle");
            device.Input("tap SaturdayOnToggle");
            device.Input("type SaturdayStartTime 09:30");
            device.Input("type SaturdayEndTime 12:00");
            device.Input("tap SundayOnToggle");
            device.Input("type SundayEndTime 16:15");
            device.Input("tap BackArrow");
            Assert.Contains("PageNameLabel: Settings", device.Screen());

            device.Input("tap Notification Times");
            var screen = device.Screen();
            Assert.Contains("Label: Monday", screen);
            Assert.Contains("Label: Saturday\n  Switch: on\n  Label: Start\n  TimePicker: 09:30\n  Label: End\n  TimePicker: 12:00", screen.Replace("\r", ""));
            Assert.Contains("Label: Sunday\n  Switch: on\n  Label: Start\n  TimePicker: 00:00\n  Label: End\n  TimePicker: 16:15", screen.Replace("\r", ""));
        }

        [Fact]
        public void J32_TheFingerprintSwitchIsSavedWithADisclaimerAndOffersFingerprintUnlock()
        {
            CrossFingerprint.HostAnswer = "match";
            var device = SignIn();
            OpenSettings(device);
            Assert.Contains("Switch FingerprintSwitch: off", device.Screen());

            device.Input("tap FingerprintSwitch");
            Assert.Contains("Disclaimer", device.Screen());
            device.Input("tap OK");
            Assert.True(App.PhoneDatabase.GetSingletonAsync<LocalSettings>().Result.FingerprintEnabled);

            // J3 follows it: a new start offers the fingerprint, which unlocks.
            device = Start();
            Assert.True(Shows(device, "Button FingerprintButton"), device.Screen());
            device.Input("tap FingerprintButton");
            Assert.True(Shows(device, "PageNameLabel: Dashboard"), device.Screen());
            if (device.Popups.Count > 0)
                device.Input("tap OK");

            // Turned off: saved, no disclaimer.
            OpenSettings(device);
            device.Input("tap FingerprintSwitch");
            Assert.Empty(device.Popups);
            Assert.False(App.PhoneDatabase.GetSingletonAsync<LocalSettings>().Result.FingerprintEnabled);
        }

        [Fact]
        public void J33_TheProfilePopupShowsTheSignedInUser()
        {
            var device = SignIn("rhian.owen@calvetix.example");

            device.Input("tap SideMenuButton");
            device.Input("tap Profile");
            var screen = device.Screen();
            Assert.Contains("popup ProfilePopupPage", screen);
            Assert.Contains("Label: rowen", screen);
            Assert.Contains("Label: Dr Rhian Owen", screen);
            Assert.Contains("Label: Emergency Medicine", screen);
            Assert.Contains("Label: rhian.owen@calvetix.example", screen);
            Assert.Contains("Label: 7055501", screen);
            device.Input("tap Close");
            Assert.Empty(device.Popups);
        }

        [Fact]
        public void J34_CallSupportDialsTheNumberOfTheCurrentHealthBoard()
        {
            Environment.SetEnvironmentVariable("ANDROID_SIM_STATE", "Absent,Ready");
            var device = SignIn("rhian.owen@calvetix.example");
            var dialled = CrossMessaging.Current.PhoneDialer.NumbersDialled.Count;

            device.Input("tap SideMenuButton");
            device.Input("tap Call Support");
            Assert.Contains("please phone 01632 960007 weekdays", device.Screen());
            device.Input("tap Call");
            Assert.Equal("01632 960007", CrossMessaging.Current.PhoneDialer.NumbersDialled[dialled]);
            Assert.Empty(device.Popups);

            device.Input("tap OrganisationLabel");
            device.Input("tap Braroren Health Board");
            device.Input("tap SideMenuButton");
            device.Input("tap Call Support");
            Assert.Contains("please phone 01632 960008 weekdays", device.Screen());
            device.Input("tap Call");
            Assert.Equal("01632 960008", CrossMessaging.Current.PhoneDialer.NumbersDialled[dialled + 1]);
        }

        [Fact]
        public void J35_InfectionControlGuidanceOpensFromTheLoginScreenAndTheShell()
        {
            var device = Start();
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
            device.Input("tap Infection Control");
            Assert.Contains("popup InfectionControlPopupPage", device.Screen());
            device.Input("tap Acknowledge");
            Assert.Empty(device.Popups);

            device = SignIn();
            device.Input("tap SideMenuButton");
            device.Input("tap Infection Control");
            Assert.Contains("Hand hygiene before and after contact", device.Screen());
            device.Input("tap Acknowledge");
            Assert.Empty(device.Popups);
            Assert.Contains("PageNameLabel: Dashboard", device.Screen());
        }
    }
}
