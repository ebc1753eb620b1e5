/*
 * Drives the app through a device object that takes text inputs such as "tap X", "type X value"
 * and "push title|text", then checks the rendered screen text, the local database and the server.
 * Each instance starts a server in its field initializer. Dispose stops whatever server the field
 * holds at that point and clears the environment variables that some tests set. Every test that
 * starts the app calls NewInstall first, and each Run call is one start of the app, so two Run
 * calls in one test are a restart on the same install. Input and Shows come from the static import
 * of AppProcess.
 */
using System;
using System.Linq;
using CalveTix.Droid.AppService;
using CalveTix.Host;
using CalveTix.Models.PhoneDatabase;
using ErrorLog = CalveTix.Models.PhoneDatabase.ErrorLog;
using User = CalveTix.Models.PhoneDatabase.User;
using Plugin.Messaging;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    /// <summary>
    /// Push notifications, notification settings and times, list defaults, fingerprint, profile, support,
    /// infection control and the error log, driven as the host example drives the app.
    /// </summary>
    public class SettingsJobsTests : IDisposable
    {
        /// <summary>
        /// Not readonly, because the error log test stores a newly started server here so that
        /// Dispose stops that one.
        /// </summary>
        Server.Server server = AppProcess.StartServer();

        public void Dispose()
        {
            server.Stop();
            // Tests set these variables to steer the fingerprint check and the SIM state.
            // Resetting them to null keeps one test's values out of the next test.
            Environment.SetEnvironmentVariable("CALVETIX_FINGERPRINT", null);
            Environment.SetEnvironmentVariable("ANDROID_SIM_STATE", null);
        }

        // The first row of a table of the app's local database.
        static T Stored<T>() where T : DatabaseItem, new() => App.PhoneDatabase.GetSingletonAsync<T>().GetAwaiter().GetResult();

        static void OpenSettings(AndroidDevice device)
        {
            // Opening the side menu comes first. The two-argument Input pairs the tap with the
            // screen text expected afterwards.
            device.Input("tap SideMenuButton");
            Input(device, "tap Settings", "PageNameLabel: Settings");
        }

        // A second start on the same install: unlocked by PIN, its user alert read.
        static void Unlock(AndroidDevice device)
        {
            // A second start on an install with a stored session shows the unlock page instead of
            // the login page. The PIN typed is the one SignIn(device) sets when no PIN is passed.
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "UnlockPage"), device.Screen());
            Input(device, "type PinEntry 123456", "PageNameLabel: Dashboard");
            // A popup may or may not follow the unlock, so OK is tapped only when one is open.
            if (device.Popups.Count > 0)
                device.Input("tap OK");
        }

        [Fact]
        public void APushShowsInAQueuedPopupAndOffersTheWatchList()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);

                // A push input gives a title and a body split by "|". The body shows in a popup,
                // and after OK the app asks whether to go to the watch list.
                device.Input("push New result|A new result for PARRY, Dafydd");
                Assert.Contains("Label: A new result for PARRY, Dafydd", device.Screen());
                device.Input("tap OK");
                Assert.Contains("Do you wish to go to the Watchlist?", device.Screen());
                // Declining the offer leaves the dashboard in place.
                device.Input("tap No");
                Assert.Contains("PageNameLabel: Dashboard", device.Screen());

                device.Input("push Critical result|Potassium 6.9 for MORGAN, Gareth");
                device.Input("tap OK");
                // Accepting the second offer opens the list, expected to read 2 of 2 patients with
                // the second push's patient in it. No popup may remain queued.
                Input(device, "tap Yes", "2 Of 2 Patients.");
                Assert.Contains("MORGAN, Gareth", device.Screen());
                Assert.Empty(device.Popups);

                // Logged out, notifications are unregistered: a push shows nothing.
                device.Input("tap SideMenuButton");
                device.Input("tap Log Out");
                // Yes confirms the log-out prompt, and the login page must then appear before the
                // next push is sent.
                device.Input("tap Yes");
                Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
                // The same push sent after log-out must leave nothing on screen.
                device.Input("push New result|A new result for PARRY, Dafydd");
                Assert.DoesNotContain("PARRY", device.Screen());
            });
        }

        [Fact]
        public void EachNotificationSwitchIsSavedAndShownOnANewStart()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                OpenSettings(device);
                // InProgress shows off at first, which is the state the taps below toggle from.
                Input(device, "tap Notification Settings", "Switch InProgressSwitch: off");

                // Each tap flips one switch. Comparing with the stored row below: InProgress goes
                // from off to on, POCT from on to off, and Authorised from off to on.
                device.Input("tap InProgressSwitch");
                device.Input("tap POCTSwitch");
                device.Input("tap AuthorisedSwitch");

                // The row is read straight after the taps with no save step, so each toggle must
                // already have written it, always as row 1.
                var local = Stored<NotificationSettings>();
                Assert.Equal(1, local.ID);
                Assert.True(local.InProgress);
                Assert.False(local.POCT);
                Assert.True(local.Authorised);
            });

            // The second Run is a new start on the same install, so the page must show the values
            // saved during the first start.
            AppProcess.Run(device =>
            {
                Unlock(device);
                OpenSettings(device);
                Input(device, "tap Notification Settings", "Switch InProgressSwitch: on");
                Assert.Contains("Switch POCTSwitch: off", device.Screen());
                Assert.Contains("Switch AuthorisedSwitch: on", device.Screen());
            });
        }

        [Fact]
        public void TheWeeklyScheduleIsSavedOnGoingBackAndShownAgain()
        {
            // This test installs a different account, and its notification times page opens with
            // nothing stored.
            AppProcess.NewInstall("rhian.owen@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                OpenSettings(device);
                Input(device, "tap Notification Times", "Label: Always On");
                // Nothing stored yet: always on, the days hidden.
                Assert.DoesNotContain("Label: Monday", device.Screen());

                // Turning Always On off is what reveals the day rows. Saturday gets both times
                // typed; Sunday gets only an end time.
                device.Input("tap AlwaysOnToggle");
                device.Input("tap SaturdayOnToggle");
                device.Input("type SaturdayStartTime 09:30");
                device.Input("type SaturdayEndTime 12:00");
                device.Input("tap SundayOnToggle");
                device.Input("type SundayEndTime 16:15");
                // No save button is pressed: going back is what must store the schedule, and
                // reopening the page checks it.
                device.Input("tap BackArrow");
                Assert.Contains("PageNameLabel: Settings", device.Screen());

                device.Input("tap Notification Times");
                // Carriage returns are stripped so that the multi-line expectations, written with
                // \n and two-space indents, match whichever line ending the screen text uses.
                var screen = device.Screen().Replace("\r", "");
                Assert.Contains("Label: Monday", screen);
                Assert.Contains("Label: Saturday\n  Switch: on\n  Label: Start\n  TimePicker: 09:30\n  Label: End\n  TimePicker: 12:00", screen);
                // Sunday's start was never typed, so it shows 00:00 next to the typed end time of
                // 16:15.
                Assert.Contains("Label: Sunday\n  Switch: on\n  Label: Start\n  TimePicker: 00:00\n  Label: End\n  TimePicker: 16:15", screen);
            });
        }

        [Fact]
        public void ListDefaultsAreSavedOnTheServerAndThePatientListFollowsThem()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                OpenSettings(device);

                // Choosing a hospital that holds the default ward keeps it.
                device.Input("tap Taf Valley University Hospital");
                // The first tap on the hospital row opens the picker, and this second tap picks
                // the same hospital from it, so the saved ward is expected to stay on screen.
                Input(device, "tap Taf Valley University Hospital", "Label: Ward A1 Acute Medicine");
                // Opening the picker again and choosing the other hospital, which the server later
                // reports under the code LHT.
                device.Input("tap Taf Valley University Hospital");
                device.Input("tap Llandaff Community Hospital");
                // The hospital's wards only; the old default ward is dropped.
                device.Input("tap Select Ward");
                Assert.DoesNotContain("Ward A1 Acute Medicine", device.Screen());
                // Ward C3 is picked from that hospital's list, and BackArrow closes each picker.
                device.Input("tap Ward C3 Rehabilitation");
                device.Input("tap BackArrow");
                // Three consultants and then two specialties are ticked, which gives the counts
                // the labels show below.
                device.Input("tap Dr Rhys Evans");
                device.Input("tap Dr Megan Price");
                device.Input("tap Dr Sian Lewis");
                device.Input("tap BackArrow");
                device.Input("tap General Medicine");
                device.Input("tap Geriatric Medicine");
                device.Input("tap BackArrow");
                // The patient list default becomes Consultant and the result list default becomes
                // Results Placed By Me; the server records these as 1 and 5.
                device.Input("tap Default Patient List");
                device.Input("tap Consultant");
                device.Input("tap Default Result List");
                device.Input("tap Results Placed By Me");
                var screen = device.Screen();
                Assert.Contains("Label: Llandaff Community Hospital", screen);
                Assert.Contains("Label: Ward C3 Rehabilitation", screen);
                Assert.Contains("Label: 3 Consultants Selected", screen);
                Assert.Contains("Label: 2 Specialties Selected", screen);
                Assert.Contains("Label: Default Patient List\n  Label: Consultant", screen.Replace("\r", ""));
                Assert.Contains("Label: Results Placed By Me", screen);

                // The cached list filters were cleared: the patient list opens on the chosen consultants.
                Input(device, "tap Patients", "PARRY, Dafydd");
                Assert.Contains("Label: 3 Consultants Selected", device.Screen());
                Assert.Contains("KOWALSKA, Anna", device.Screen());
            });

            // A separate client with no AuthorisationHeader reads back what the app saved. It
            // signs in as the same account with its own token and asks about board 126.
            var client = new MobileServices_2_2 { Url = $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx" };
            var signIn = client.AuthoriseUser("token-j30", "alice.jones@calvetix.example", new AuthorisationAuditData(), null);
            var saved = client.GetUserSettings(new AuthorisationRequirements { AuthorisationId = signIn.AuthorisationID, AzureToken = "token-j30", IssuingAuthority = 126 });
            Assert.Equal("LHT", saved.DefaultHospital);
            Assert.Equal(new[] { "C3" }, saved.DefaultWards);
            // Both lists are sorted before comparing, so the check does not depend on the order
            // the server returns them in.
            Assert.Equal(new[] { "C1001", "C1002", "C3001" }, saved.DefaultConsultants.OrderBy(c => c));
            Assert.Equal(new[] { "300", "430" }, saved.DefaultSpecialties.OrderBy(c => c));
            Assert.Equal(1, saved.DefaultPatientListType);
            Assert.Equal(5, saved.DefaultResultListType);
        }

        [Fact]
        public void RefreshListFiltersFetchesFreshPasEntities()
        {
            AppProcess.NewInstall("carys.davies@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                OpenSettings(device);

                // The refresh shows a popup reading PAS Refreshed, and closing it must leave no
                // popup queued.
                Input(device, "tap Refresh List Filters", "Label: PAS Refreshed");
                device.Input("tap Ok");
                Assert.Empty(device.Popups);
                // The hospital picker lists the board's hospitals from the refreshed entities.
                Input(device, "tap Ysbyty Gwynant", "PageNameLabel: Long Picker");
                Assert.Contains("Label: No Default\n  Label: Ysbyty Gwynant", device.Screen().Replace("\r", ""));
            });
        }

        [Fact]
        public void TheFingerprintSwitchIsSavedWithADisclaimerAndOffersFingerprintUnlock()
        {
            // Set before NewInstall and Run so the app sees a matching fingerprint from its first
            // start; Dispose clears it.
            Environment.SetEnvironmentVariable("CALVETIX_FINGERPRINT", "match");
            AppProcess.NewInstall();
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                OpenSettings(device);
                Assert.Contains("Switch FingerprintSwitch: off", device.Screen());

                // Turning the switch on shows a disclaimer, and the stored flag is checked once
                // that disclaimer is accepted.
                Input(device, "tap FingerprintSwitch", "Disclaimer");
                device.Input("tap OK");
                Assert.True(Stored<LocalSettings>().FingerprintEnabled);
            });

            // Unlocking follows it: a new start offers the fingerprint, which unlocks; turned off, it is saved with no disclaimer.
            AppProcess.Run(device =>
            {
                // No unlock helper is used here: the new start must offer the fingerprint button
                // because the flag was stored.
                Shows(device, "Button FingerprintButton");
                Input(device, "tap FingerprintButton", "PageNameLabel: Dashboard");
                // As in Unlock, a popup after reaching the dashboard is closed only if one is
                // open.
                if (device.Popups.Count > 0)
                    device.Input("tap OK");

                OpenSettings(device);
                // Turning the switch off shows no popup and clears the stored flag at once.
                device.Input("tap FingerprintSwitch");
                Assert.Empty(device.Popups);
                Assert.False(Stored<LocalSettings>().FingerprintEnabled);
            });
        }

        [Fact]
        public void TheProfilePopupShowsTheSignedInUser()
        {
            AppProcess.NewInstall("rhian.owen@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);

                device.Input("tap SideMenuButton");
                // The profile popup is expected to show the installed account's username, name,
                // specialty, email and number.
                device.Input("tap Profile");
                var screen = device.Screen();
                Assert.Contains("popup ProfilePopupPage", screen);
                Assert.Contains("Label: rowen", screen);
                Assert.Contains("Label: Dr Rhian Owen", screen);
                Assert.Contains("Label: Emergency Medicine", screen);
                Assert.Contains("Label: rhian.owen@calvetix.example", screen);
                Assert.Contains("Label: 7055501", screen);
                // Close must leave no popup open.
                device.Input("tap Close");
                Assert.Empty(device.Popups);
            });
        }

        [Fact]
        public void CallSupportDialsTheNumberOfTheCurrentHealthBoard()
        {
            AppProcess.NewInstall("rhian.owen@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                // NumbersDialled is read once, and the later checks compare that same collection,
                // so each dial must be added to it in order.
                var dialled = CrossMessaging.Current.PhoneDialer.NumbersDialled;
                // No SIM ready: the number is shown, the call button is not.
                device.Input("tap SideMenuButton");
                device.Input("tap Call Support");
                Assert.Contains("please phone 01632 960007 weekdays", device.Screen());
                Assert.DoesNotContain("Button: Call", device.Screen());
                device.Input("tap Close");

                // The variable now lists two SIM states, one of them Ready, after which the popup
                // offers the Call button.
                Environment.SetEnvironmentVariable("ANDROID_SIM_STATE", "Absent,Ready");
                device.Input("tap SideMenuButton");
                device.Input("tap Call Support");
                Assert.Contains("please phone 01632 960007 weekdays", device.Screen());
                // Call dials the number shown, and the popup closes.
                device.Input("tap Call");
                Assert.Equal(new[] { "01632 960007" }, dialled);
                Assert.Empty(device.Popups);

                // Switching the health board through the organisation label changes the number the
                // popup shows and dials.
                device.Input("tap OrganisationLabel");
                device.Input("tap Braroren Health Board");
                device.Input("tap SideMenuButton");
                device.Input("tap Call Support");
                Assert.Contains("please phone 01632 960008 weekdays", device.Screen());
                device.Input("tap Call");
                // The second number is added after the first, giving two entries.
                Assert.Equal(new[] { "01632 960007", "01632 960008" }, dialled);
            });
        }

        [Fact]
        public void InfectionControlGuidanceOpensFromTheLoginScreenAndTheShell()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
                // The guidance can be opened before sign-in, and Acknowledge closes it.
                device.Input("tap Infection Control");
                Assert.Contains("popup InfectionControlPopupPage", device.Screen());
                device.Input("tap Acknowledge");
                Assert.Empty(device.Popups);

                AppProcess.SignIn(device);
                device.Input("tap SideMenuButton");
                device.Input("tap Infection Control");
                Assert.Contains("Hand hygiene before and after contact", device.Screen());
                device.Input("tap Acknowledge");
                Assert.Empty(device.Popups);
                // After the guidance closes from the side menu, the dashboard is still showing.
                Assert.Contains("PageNameLabel: Dashboard", device.Screen());
            });
        }

        [Fact]
        public void AnErrorIsLoggedShownBeforeAndAfterSignInAndUploaded()
        {
            AppProcess.NewInstall();
            // The back-end is down at the first sign-in, and back for the second.
            server.Stop();
            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
                Input(device, "tap LoginButton", "Connection Error");
                device.Input("tap OK");
                // The error log can be reached from the login page, and its entry names the page
                // the error came from.
                Input(device, "tap Error Log", "ExternalErrorLogPage");
                Assert.Contains("Label: LoginPage", device.Screen());
                device.Input("tap Error: ConnectFailure (Connection refused)");
                Assert.Contains("ExternalErrorLogItemPage", device.Screen());
                Assert.Contains("Label: Stack Trace:", device.Screen());
                // Two backs are needed: one leaves the entry page, the other leaves the log.
                device.Input("back");
                device.Input("back");
                // The error is stored locally and is not yet marked as sent.
                Assert.False(Stored<ErrorLog>().SentToService);

                // The second argument to Run restarts the server and stores it in the field so
                // Dispose stops it; OnHost is called just before the second sign-in.
                AppProcess.OnHost();
                AppProcess.SignIn(device);
                // The upload may not be finished when SignIn returns, so the flag is polled with
                // WaitFor rather than checked once.
                Assert.True(device.WaitFor(() => Stored<ErrorLog>().SentToService), device.Screen());
                // The upload marks the same row as sent rather than adding a copy, so one error
                // log row remains.
                Assert.Single(App.PhoneDatabase.GetItemsAsync<ErrorLog>().GetAwaiter().GetResult());

                device.Input("tap SideMenuButton");
                device.Input("tap Error Log");
                Assert.Contains("PageNameLabel: Error Log", device.Screen());
                device.Input("tap Error: ConnectFailure (Connection refused)");
                Assert.Contains("Label: Stack Trace:", device.Screen());
                device.Input("tap BackArrow");
                Assert.Contains("PageNameLabel: Error Log", device.Screen());
            }, () => server = AppProcess.StartServer());
        }

        [Fact]
        public async System.Threading.Tasks.Task TheRulesTheseJobsRestOn()
        {
            // The local notification settings are kept as row 1: a save under an ID adds that row, then replaces it.
            var database = new PhoneDatabase(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".db3"));
            // Both saves give ID 1 explicitly. The second replaces the first, leaving a single row
            // with POCT false.
            await database.SaveItemAsync(new NotificationSettings { ID = 1, POCT = true });
            await database.SaveItemAsync(new NotificationSettings { ID = 1, POCT = false });
            var row = Assert.Single(await database.GetItemsAsync<NotificationSettings>());
            Assert.Equal(1, row.ID);
            Assert.False(row.POCT);

            // The support number goes by the current health board: 109 to 111 share one; no user or an unlisted board gets the help desk.
            App.User = null;
            Assert.Equal("your local IT help desk", ViewModels.ContentPages.Popups.SupportPopupPageViewModel.SupportPhoneNumber());
            // A value inside the shared range rather than at its ends.
            App.User = new User { CurrentIssuingAuthority = 110 };
            Assert.Equal("01632 960004", ViewModels.ContentPages.Popups.SupportPopupPageViewModel.SupportPhoneNumber());
            // Authority 7 is not in the table, so the help desk text comes back.
            App.User.CurrentIssuingAuthority = 7;
            Assert.Equal("your local IT help desk", ViewModels.ContentPages.Popups.SupportPopupPageViewModel.SupportPhoneNumber());
            // Reset so the static user does not carry into other tests.
            App.User = null;
        }
    }
}
