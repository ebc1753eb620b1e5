/*
 * Starts the app through AppProcess on a device object and checks sign-in, resuming a stored
 * session, unlocking, log-out and registration. The checks read the shown page's class name, the
 * screen text, secure storage, the local database and the sessions the server holds. Tests that
 * need different server data restart the server from a seed file written by Seed. Two Run calls on
 * one install give a first session and then a new start that must resume it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.OS;
using CalveTix.Models.PhoneDatabase;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Xamarin.Essentials;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    /// <summary>
    /// Signing in, resuming a stored session, unlocking, logging out and the register page,
    /// each started as MainActivity starts it, against the stand-in server.
    /// </summary>
    public class SignInJobsTests : IDisposable
    {
        /// <summary>
        /// Not readonly: RestartServer replaces the server here so that Dispose stops whichever one
        /// is running.
        /// </summary>
        Server.Server server = AppProcess.StartServer();

        public void Dispose()
        {
            server.Stop();
            // Clearing the notification token and fingerprint variables keeps one test's settings
            // out of the next test.
            Environment.SetEnvironmentVariable("FIREBASE_TOKEN", null);
            Environment.SetEnvironmentVariable("CALVETIX_FINGERPRINT", null);
        }

        // A seed as the usual one, with the screen timeout and the Android version record changed.
        static string Seed(int screenTimeout, bool requiredUpdate)
        {
            // Reads seed.xml beside the test binaries and replaces the exact default ScreenTimeout
            // element. If that text is not present, the timeout is left as it was.
            var seed = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"))
                .Replace("<ScreenTimeout>900000</ScreenTimeout>", $"<ScreenTimeout>{screenTimeout}</ScreenTimeout>");
            // Only the first RequiredUpdate element after the
            // `<OperatingSystem>2</OperatingSystem>` record is rewritten, so the other records
            // keep false.
            var android = seed.IndexOf("<OperatingSystem>2</OperatingSystem>");
            var required = seed.IndexOf("<RequiredUpdate>false</RequiredUpdate>", android);
            // bool.ToString gives "True" or "False", so ToLower produces the lower-case form the
            // XML uses, for example `<RequiredUpdate>true</RequiredUpdate>`.
            seed = seed.Remove(required, "<RequiredUpdate>false</RequiredUpdate>".Length).Insert(required, $"<RequiredUpdate>{requiredUpdate.ToString().ToLower()}</RequiredUpdate>");
            // Each seed is written to a new GUID-named temp file, so tests never share or
            // overwrite one.
            var path = Path.Combine(Path.GetTempPath(), "calvetix-seed-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, seed);
            return path;
        }

        void RestartServer(string seedPath)
        {
            // The old server is stopped first. The new one starts without the sessions the old one
            // held.
            server.Stop();
            server = AppProcess.StartServer(seedPath);
        }

        // The sessions the server holds, by the notification token each was given.
        string[] SessionsOnServer()
        {
            // Reaches by reflection into the server's private handlers field, then that object's
            // private sessions dictionary, then each session's NotificationToken field.
            var operations = typeof(Server.Server).GetField("handlers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            var sessions = (IDictionary)operations.GetType().GetField("sessions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(operations);
            return sessions.Values.Cast<object>().Select(s => (string)s.GetType().GetField("NotificationToken").GetValue(s)).ToArray();
        }

        /// <summary>
        /// Gives null before any page is shown, which compares unequal to every expected name.
        /// </summary>
        static string PageName(Host.AndroidDevice device) => device.Page?.GetType().Name;

        [Fact]
        public void SignInSetsAPinAndOpensTheDashboard()
        {
            AppProcess.NewInstall("alice.jones@calvetix.example");
            // The app registers with the token taken from this variable, and the server's session
            // list must hold that token afterwards.
            Environment.SetEnvironmentVariable("FIREBASE_TOKEN", "token-of-alices-phone");

            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "LoginPage"), device.Screen());
                Input(device, "tap LoginButton", "Secure your account by creating a 6 digit PIN");
                device.Input("type PinEntry 123456");
                // The re-entry swaps the last two digits, so the PINs do not match and a popup
                // refuses them. After it closes, only the re-entry is typed again.
                device.Input("type PinReEntry 123465");
                Input(device, "tap Save", "PIN does not match. Please Re-Enter your PIN");
                device.Input("tap Close");
                device.Input("type PinReEntry 123456");
                device.Input("tap Save");

                Shows(device, "OrganisationLabel: Taf Valley University Health Board");
                Assert.Equal("CalveTixPage", PageName(device));
                // The PIN is kept in secure storage exactly as typed.
                Assert.Equal("123456", SecureStorage.GetAsync(GALLALIA.Constants.SecureStorageConstants.PIN).Result);
                Assert.Equal("alice.jones@calvetix.example", App.PhoneDatabase.GetSingletonAsync<Authorisation>().Result.Email);
                Assert.Equal("ajones", App.PhoneDatabase.GetSingletonAsync<User>().Result.Username);
                // The boards are stored in the order the server lists them.
                Assert.Equal(new[] { "Taf Valley University Health Board", "Gwynant Health Board" }, App.PhoneDatabase.GetItemsAsync<HealthBoard>().Result.Select(b => b.DisplayName));
            });

            // Exactly one session exists, tagged with the token set above.
            Assert.Equal(new[] { "token-of-alices-phone" }, SessionsOnServer());
        }

        [Fact]
        public void ASecondStartResumesTheSessionBehindTheUnlockPage()
        {
            AppProcess.NewInstall("bethan.williams@calvetix.example");
            AppProcess.Run(device => AppProcess.SignIn(device));

            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());
                // The unlock page sits above the shell: MainPage is already CalveTixPage while
                // PageName reports UnlockPage, so the PIN alone reaches the dashboard.
                Assert.Equal("CalveTixPage", Xamarin.Forms.Application.Current.MainPage.GetType().Name);
                Input(device, "type PinEntry 123456", "OrganisationLabel: Taf Valley University Health Board");
            });
        }

        [Fact]
        public void ATimedOutSessionLocksAndUnlocksByPinWithTheVersionCheck()
        {
            // A short screen timeout locks the app soon after sign-in, and the required-update
            // flag makes the version message appear after unlock.
            RestartServer(Seed(screenTimeout: 3000, requiredUpdate: true));
            AppProcess.NewInstall("carys.davies@calvetix.example");

            AppProcess.Run(device =>
            {
                // Signs in with a custom PIN, which the wrong PIN typed below differs from.
                AppProcess.SignIn(device, "246810");
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());

                // A wrong PIN shows a popup and keeps the unlock page in place.
                Input(device, "type PinEntry 135790", "The PIN you entered was incorrect, please try again.");
                device.Input("tap OK");
                Assert.Equal("UnlockPage", PageName(device));
                device.Input("type PinEntry 246810");

                Shows(device, "New Version available, please update!");
                Assert.Equal("CalveTixPage", PageName(device));
            });
        }

        [Fact]
        public void LogOutFromTheMenuClearsTheDevice()
        {
            AppProcess.NewInstall("alice.jones@calvetix.example");

            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                device.Input("tap SideMenuButton");
                Input(device, "tap SideMenuLogOut", "Are you sure you wish to log out?");
                // Declining the prompt keeps the user on the shell.
                device.Input("tap No");
                Assert.Equal("CalveTixPage", PageName(device));
                device.Input("tap SideMenuButton");
                device.Input("tap SideMenuLogOut");
                device.Input("tap Yes");

                Assert.True(device.WaitFor(() => PageName(device) == "LoginPage"), device.Screen());
                // The local clearing is polled because it may still be running after the login
                // page appears.
                Assert.True(device.WaitFor(() => App.PhoneDatabase.GetItemsAsync<HealthBoard>().Result.Count == 0), device.Screen());
                Assert.Null(App.PhoneDatabase.GetSingletonAsync<Authorisation>().Result);
                Assert.Null(App.PhoneDatabase.GetSingletonAsync<User>().Result);
                Assert.Null(SecureStorage.GetAsync(GALLALIA.Constants.SecureStorageConstants.PIN).Result);
                // The notification token survives log-out while the PIN, user, authorisation and
                // boards are removed.
                Assert.NotNull(SecureStorage.GetAsync(GALLALIA.Constants.SecureStorageConstants.NotificationToken).Result);
                // The shared token cache is emptied as well.
                Assert.Equal(0, TokenCache.DefaultShared.Count);
            });
            // Log-out from the menu also removes the session on the server.
            Assert.Empty(SessionsOnServer());
        }

        [Fact]
        public void RegisterOpensFromTheLoginPageAndGoesBack()
        {
            AppProcess.NewInstall();

            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "LoginPage"), device.Screen());
                device.Input("tap RegisterButton");
                Assert.Equal("RegisterPage", PageName(device));
                device.Input("tap BackButton");
                Assert.Equal("LoginPage", PageName(device));
            });
        }

        [Fact]
        public void APinIsSixDigits()
        {
            AppProcess.NewInstall();

            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "LoginPage"), device.Screen());
                Input(device, "tap LoginButton", "Secure your account by creating a 6 digit PIN");
                // Five digits, the same in both boxes, so the refusal can only come from the
                // length.
                device.Input("type PinEntry 12345");
                device.Input("type PinReEntry 12345");
                device.Input("tap Save");

                // Nothing is stored for a refused PIN.
                Shows(device, "Invalid PIN. Please check your PIN");
                Assert.Null(SecureStorage.GetAsync(GALLALIA.Constants.SecureStorageConstants.PIN).Result);
            });
        }

        [Fact]
        public void AnAccountTheServerDoesNotKnowIsRefused()
        {
            AppProcess.NewInstall("nobody@calvetix.example");

            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "LoginPage"), device.Screen());
                device.Input("tap LoginButton");

                // The refusal names the account and shows the 403 status; the app stays on the
                // login page with no boards stored.
                Shows(device, "nobody@calvetix.example is not registered to use CalveTix.");
                Assert.Contains("Not registered (403)", device.Screen());
                Assert.Equal("LoginPage", PageName(device));
                Assert.Empty(App.PhoneDatabase.GetItemsAsync<HealthBoard>().Result);
            });
        }

        [Fact]
        public void ASessionTheServerNoLongerKnowsEndsAtStart()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device => AppProcess.SignIn(device));
            // The restarted server does not know the stored session, so the next start has its
            // session refused.
            RestartServer(null);

            AppProcess.Run(device =>
            {
                Shows(device, "User session expired.");
                Assert.Contains("Session Expired", device.Screen());
                Assert.Equal("LoginPage", PageName(device));
                // The stored authorisation is removed once the session is refused.
                Assert.Null(App.PhoneDatabase.GetSingletonAsync<Authorisation>().Result);
            });
        }

        [Fact]
        public void AnUnreachableServerOffersRetry()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device => AppProcess.SignIn(device));
            // Stopped after the first session, so the second start cannot connect.
            server.Stop();

            AppProcess.Run(device =>
            {
                Shows(device, "Unable to connect to the App service.");
                Assert.Contains("RetryButton: Retry", device.Screen());
                device.Input("tap OK");
                // OnHost comes before the retry, and the action passed to Run restarts the server
                // on its old port, so the app's URL reaches it again.
                AppProcess.OnHost();
                device.Input("tap RetryButton");

                // Once connected, the stored session resumes behind the unlock page.
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());
            }, () => server.Start(server.Port));
        }

        [Fact]
        public void FingerprintUnlocksOnAMatchOnly()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                // As the settings page saves the choice to use it.
                App.PhoneDatabase.SaveItemAsync(new LocalSettings { FingerprintEnabled = true }).Wait();
            });

            // With nomatch, the fingerprint check fails: a popup points to the PIN, and the button
            // is then removed.
            Environment.SetEnvironmentVariable("CALVETIX_FINGERPRINT", "nomatch");
            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());
                Input(device, "tap FingerprintButton", "Biometric Login failed, please Login using PIN");
                device.Input("tap OK");
                Assert.DoesNotContain("FingerprintButton", device.Screen());
                Assert.Equal("UnlockPage", PageName(device));
            });

            // With match set, the button unlocks straight to the shell.
            Environment.SetEnvironmentVariable("CALVETIX_FINGERPRINT", "match");
            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());
                device.Input("tap FingerprintButton");
                Assert.True(device.WaitFor(() => PageName(device) == "CalveTixPage"), device.Screen());
            });
        }

        [Fact]
        public void LosingTheNetworkLocksTheApp()
        {
            AppProcess.NewInstall();

            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                // The network drop is sent on the main looper, and the app must then lock to the
                // unlock page with a notice.
                Looper.MainLooper.Send(() => Connectivity.SetState(NetworkAccess.None));

                Shows(device, "Network is Not Available");
                Assert.Equal("UnlockPage", PageName(device));
            });
        }

        [Fact]
        public void EachTapKeepsTheSessionOpen()
        {
            // The timeout is shorter than the six seconds of tapping below, so the shell still
            // showing afterwards shows that each tap restarts the timer.
            RestartServer(Seed(screenTimeout: 4000, requiredUpdate: false));
            AppProcess.NewInstall();

            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);
                var end = DateTime.Now.AddSeconds(6);
                while (DateTime.Now < end)
                    device.Input("tap PageNameLabel");
                Assert.Equal("CalveTixPage", PageName(device));

                // Once the tapping stops, the timeout runs out and the app locks.
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());
            });
        }

        [Fact]
        public void LogOutFromTheUnlockPage()
        {
            AppProcess.NewInstall();
            AppProcess.Run(device => AppProcess.SignIn(device));

            AppProcess.Run(device =>
            {
                Assert.True(device.WaitFor(() => PageName(device) == "UnlockPage"), device.Screen());
                // Log-out is also offered on the unlock page, behind the same confirmation.
                Input(device, "tap LogOutButton", "Are you sure you wish to log out?");
                device.Input("tap Yes");

                Assert.True(device.WaitFor(() => PageName(device) == "LoginPage"), device.Screen());
                Assert.True(device.WaitFor(() => App.PhoneDatabase.GetSingletonAsync<Authorisation>().Result == null), device.Screen());
            });
            // The server session is removed as well.
            Assert.Empty(SessionsOnServer());
        }
    }
}
