using System;
using System.IO;
using System.Linq;
using System.Threading;
using CalveTix.Droid;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using CalveTix.Models.CustomModels;
using CalveTix.ViewModels.Shared;
using Xunit;

namespace CalveTix.Tests
{
    // J11 patient lists, J14 watch-list add and remove, J15 watch lists, J25 recently viewed patients.
    public class PatientListJobsTests : IDisposable
    {
        Server.Server server = new Server.Server();
        AndroidDevice device;

        public PatientListJobsTests()
        {
            // The app's service client keeps the address it first read for the whole process, so each test's
            // server takes the port of the one before it.
            var url = Environment.GetEnvironmentVariable("CALVETIX_SERVICE_URL");
            server.Start(url == null ? 0 : new Uri(url).Port);
        }

        public void Dispose() => server.Stop();

        // Started as the host example starts it, on a fresh install, signed in with a new PIN; the user alert closed.
        void SignIn(string account = "alice.jones@calvetix.example")
        {
            // As in a new process: no popups open, and the app's in-memory cache (list choices, watch-list user) empty.
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
            CacheHelper._cache = null;
            Environment.SetEnvironmentVariable("CALVETIX_SIGNIN_ACCOUNT", account);
            Environment.SetEnvironmentVariable("CALVETIX_SERVICE_URL", $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx");
            Environment.SetEnvironmentVariable("CALVETIX_DATA", Path.Combine(Path.GetTempPath(), "calvetix-" + Guid.NewGuid().ToString("N")));
            device = AndroidDevice.Start(() => new MainActivity());
            Assert.True(Shows("LoginButton"), device.Screen());
            device.Settle();
            // The phone database stays open on one file for the process: the session the test before left is refused.
            if (device.Screen().Contains("User session expired."))
                Input("tap OK");
            Input("tap LoginButton", "PinEntry");
            Input("type PinEntry 123456");
            Input("type PinReEntry 123456");
            Input("tap Save", "Dashboard");
            if (Shows("popup AlertPopupPage"))
                Input("tap OK");
        }

        bool Shows(string text, int seconds = 20)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (!device.Screen().Contains(text))
            {
                if (DateTime.UtcNow > deadline)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        bool Gone(string text)
        {
            for (var i = 0; i < 100 && device.Screen().Contains(text); i++)
                Thread.Sleep(100);
            return !device.Screen().Contains(text);
        }

        // An input line, then (if given) what the screen must come to show.
        string Input(string line, string shows = null)
        {
            try { device.Input(line); } catch (Exception e) { throw new Exception(device.Screen(), e); }
            Assert.True(shows == null || Shows(shows), $"After '{line}' the screen lacks '{shows}':\n{device.Screen()}");
            return device.Screen();
        }

        PatientSimple Row(string familyName) => Android.OS.Looper.MainLooper.Send(() =>
            ((PatientListViewModel)device.Page.BindingContext).PagedPatients.PatientsSimple.Single(p => p.FamilyName == familyName));

        [Fact]
        public void PatientListsByWardConsultantAndSpecialty()
        {
            SignIn();

            // Alice's default: ward A1, two to a page; the last row shown loads the next page.
            var screen = Input("tap Patients", "3 Of 3 Patients.");
            Assert.Contains("Label: Ward A1 Acute Medicine", screen);
            Assert.Contains("EVANS, Tomos", screen);
            Assert.Contains("MORGAN, Gareth", screen);
            Assert.DoesNotContain("HUGHES, Eleri", screen);

            Input("tap Ward A1 Acute Medicine", "Long Picker");
            Input("tap Ward B2 Surgery");
            screen = Input("tap BackArrow", "4 Of 4 Patients.");
            Assert.Contains("2 Wards Selected", screen);
            Assert.Contains("HUGHES, Eleri", screen);

            screen = Input("tap Consultant", "2 Of 2 Patients.");
            Assert.Contains("Label: Dr Rhys Evans", screen);
            Assert.DoesNotContain("KOWALSKA, Anna", screen);
            Input("tap Specialty", "Label: General Medicine");

            screen = Input("tap KOWALSKA, Anna", "PatientName: KOWALSKA, Anna (F)");
            Assert.Contains("DisplayID: H100006", screen);
        }

        [Fact]
        public void WatchListAddAndRemoveFromARowAndFromThePatientHeader()
        {
            SignIn();
            Input("tap Patients", "3 Of 3 Patients.");
            Assert.Contains("NotificationLabel: 3", device.Screen());

            Assert.Contains("actions [Add]", Input("swipe KOWALSKA, Anna"));
            Input("tap Add", "Patient successfully added to your Watch List");
            Assert.True(Shows("NotificationLabel: 4"), device.Screen());
            Assert.True(Row("Kowalska").PatientIsOnWatchList);
            Assert.True(Gone("popup"), device.Screen());
            Assert.Contains("KOWALSKA, Anna", Input("tap Watch List", "3 Of 3 Patients."));

            Input("tap KOWALSKA, Anna", "PatientName: KOWALSKA, Anna (F)");
            Input("tap WatchListIcon", "Patient successfully removed from your watchlist");
            Assert.True(Gone("popup"), device.Screen());
            Assert.DoesNotContain("KOWALSKA, Anna", Input("tap Watch List", "2 Of 2 Patients."));
            Assert.True(Shows("NotificationLabel: 3"), device.Screen());
        }

        [Fact]
        public void WatchListsMineAndAColleagues()
        {
            SignIn();

            var screen = Input("tap Watch List", "2 Of 2 Patients.");
            Assert.Contains("Label: Dr Alice Jones", screen);
            Assert.Contains("Label: New Result", screen);
            Assert.True(Row("Morgan").ToDoIsCritical);
            Assert.DoesNotContain("DECEASED", screen);

            Input("tap Dr Alice Jones", "Long Picker");
            screen = Input("tap Bethan Williams", "3 Of 3 Patients.");
            Assert.Contains("HUGHES, Eleri", screen);
            Assert.Contains("Label: DECEASED", screen);
            Assert.DoesNotContain("PARRY, Dafydd", screen);

            Input("tap HUGHES, Eleri", "PatientName: HUGHES, Eleri (F)");
        }

        [Fact]
        public void RecentlyViewedPatientsReopenOrOfferFindPatient()
        {
            SignIn();
            Input("tap Patients", "3 Of 3 Patients.");
            Input("tap KOWALSKA, Anna", "PatientName: KOWALSKA, Anna (F)");
            Input("tap BackArrow", "3 Of 3 Patients.");
            Input("tap EVANS, Tomos", "PatientName: EVANS, Tomos (M)");

            Input("tap SideMenuButton");
            var screen = Input("tap SideMenuHistory", "THOMAS, Ifan (M)");
            var history = screen.Substring(screen.IndexOf("popup HistoryPopupPage"));
            Assert.True(history.IndexOf("EVANS, Tomos (M)") < history.IndexOf("KOWALSKA, Anna (F)"), history);

            Input("tap KOWALSKA, Anna (F)", "PatientName: KOWALSKA, Anna (F)");
            Assert.DoesNotContain("HistoryPopupPage", device.Screen());

            Input("tap SideMenuButton");
            Input("tap SideMenuHistory", "THOMAS, Ifan (M)");
            Input("tap THOMAS, Ifan (M)", "Unable to find patient, do you wish to go to the Find Patient page?");
            Input("tap Yes", "Find Patient Page");
        }
    

        // The rules the jobs rest on.

        [Fact]
        public void ThePickerTakesNoMoreThanTheServersMaximumAndAPullReloadsTheList()
        {
            SignIn();
            Input("tap Patients", "3 Of 3 Patients.");
            Input("tap Consultant", "2 Of 2 Patients.");
            Input("tap Dr Rhys Evans", "Long Picker");
            foreach (var consultant in new[] { "Dr Megan Price", "Dr Huw Bowen", "Mr Owen Thomas", "Dr Sian Lewis" })
                Input("tap " + consultant);
            Input("tap Dr Nia Rowlands", "Please unselect another item before selecting this one");
            Input("tap OK");
            Assert.Contains("5 Consultants Selected", Input("tap BackArrow", "Of 5 Patients."));
            Assert.Contains("PARRY, Dafydd", Input("pull EVANS, Tomos", "5 Of 5 Patients."));
        }

        [Fact]
        public void TheListChoiceIsKeptWhenThePageIsOpenedAgain()
        {
            SignIn();
            Input("tap Patients", "3 Of 3 Patients.");
            Input("tap Ward A1 Acute Medicine", "Long Picker");
            Input("tap Ward B2 Surgery");
            Input("tap BackArrow", "4 Of 4 Patients.");
            Input("tap Watch List", "2 Of 2 Patients.");

            Assert.Contains("2 Wards Selected", Input("tap Patients", "4 Of 4 Patients."));
            Input("tap Specialty", "Label: General Medicine");
            Input("tap Watch List", "2 Of 2 Patients.");
            Assert.Contains("Label: General Medicine", Input("tap Patients", "3 Of 3 Patients."));
        }

        [Fact]
        public void AnAddWithTheServerGoneShowsTheConnectionErrorNotSuccess()
        {
            SignIn();
            Input("tap Patients", "3 Of 3 Patients.");
            server.Stop();

            Input("swipe KOWALSKA, Anna");
            device.Input("tap Add");
            Thread.Sleep(3000);

            Assert.Contains("Unable to connect to the App service.", device.Screen());
            Assert.DoesNotContain("Patient successfully added", device.Screen());
        }
    }
}
