/*
 * End-to-end tests of the patient list pages. Each test makes a new install, starts the app
 * through Run and signs in, against a server created per test instance and stopped in Dispose.
 * Gone waits for text to leave the screen. Row reads a row straight from the list page's view
 * model, so tests can check flags the screen text does not show. The first four tests follow whole
 * jobs; the rest pin the picker's limit, remembered list choices, and the connection error seen
 * once the server is stopped through the onHost callback.
 */
using System;
using System.Linq;
using System.Threading;
using CalveTix.Host;
using CalveTix.Models.CustomModels;
using CalveTix.ViewModels.Shared;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    // Patient lists, watch-list add and remove, watch lists, recently viewed patients.
    public class PatientListJobsTests : IDisposable
    {
        readonly Server.Server server = AppProcess.StartServer();

        public void Dispose() => server.Stop();

        // Started as the host example starts it, on a fresh install, signed in with a new PIN; the user alert closed.
        static void Run(Action<AndroidDevice> body, Action onHost = null)
        {
            AppProcess.NewInstall();
            AppProcess.Run(body, onHost);
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about ten seconds. It then answers from one final read,
        /// so text that disappears during the last wait still counts as gone.
        /// </summary>
        static bool Gone(AndroidDevice device, string text)
        {
            for (var i = 0; i < 100 && device.Screen().Contains(text); i++)
                Thread.Sleep(100);
            return !device.Screen().Contains(text);
        }

        /// <summary>
        /// Single fails the test if no row, or more than one, has this family name. The name is
        /// matched as stored, not upper-cased as it appears on screen.
        /// </summary>
        static PatientSimple Row(AndroidDevice device, string familyName) => Android.OS.Looper.MainLooper.Send(() =>
            ((PatientListViewModel)device.Page.BindingContext).PagedPatients.PatientsSimple.Single(p => p.FamilyName == familyName));

        [Fact]
        public void PatientListsByWardConsultantAndSpecialty()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);

                // Alice's default: ward A1, two to a page; the last row shown loads the next page.
                var screen = Input(device, "tap Patients", "3 Of 3 Patients.");
                Assert.Contains("Label: Ward A1 Acute Medicine", screen);
                Assert.Contains("EVANS, Tomos", screen);
                Assert.Contains("MORGAN, Gareth", screen);
                Assert.DoesNotContain("HUGHES, Eleri", screen);

                // Adding a second ward in the picker and going back widens the list from 3 to 4
                // patients. The label changes to a count of selected wards.
                Input(device, "tap Ward A1 Acute Medicine", "Long Picker");
                Input(device, "tap Ward B2 Surgery");
                screen = Input(device, "tap BackArrow", "4 Of 4 Patients.");
                Assert.Contains("2 Wards Selected", screen);
                Assert.Contains("HUGHES, Eleri", screen);

                // The consultant view narrows the list to that consultant's patients. The
                // specialty view then includes the patient the consultant view left out, and
                // tapping that row opens the record.
                screen = Input(device, "tap Consultant", "2 Of 2 Patients.");
                Assert.Contains("Label: Dr Rhys Evans", screen);
                Assert.DoesNotContain("KOWALSKA, Anna", screen);
                Input(device, "tap Specialty", "Label: General Medicine");

                screen = Input(device, "tap KOWALSKA, Anna", "PatientName: KOWALSKA, Anna (F)");
                Assert.Contains("DisplayID: H100006", screen);
            });
        }

        [Fact]
        public void WatchListAddAndRemoveFromARowAndFromThePatientHeader()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Patients", "3 Of 3 Patients.");
                Assert.Contains("NotificationLabel: 3", device.Screen());

                // A swipe on a row that is not yet watched offers only the Add action.
                Assert.Contains("actions [Add]", Input(device, "swipe KOWALSKA, Anna"));
                Input(device, "tap Add", "Patient successfully added to your Watch List");
                // After Add, the count rises from 3 to 4 and the row's own flag is set. The
                // success popup must go away before the watch list tab is tapped.
                Shows(device, "NotificationLabel: 4");
                Assert.True(Row(device, "Kowalska").PatientIsOnWatchList);
                Assert.True(Gone(device, "popup"), device.Screen());
                Shows(device, "KOWALSKA, Anna");
                Assert.Contains("KOWALSKA, Anna", Input(device, "tap Watch List", "3 Of 3 Patients."));

                Input(device, "tap KOWALSKA, Anna", "PatientName: KOWALSKA, Anna (F)");
                // Removing through the patient header's icon takes the patient off the watch list
                // page and brings the count back to 3.
                Input(device, "tap WatchListIcon", "Patient successfully removed from your watchlist");
                Assert.True(Gone(device, "popup"), device.Screen());
                Assert.DoesNotContain("KOWALSKA, Anna", Input(device, "tap Watch List", "2 Of 2 Patients."));
                Shows(device, "NotificationLabel: 3");
            });
        }

        [Fact]
        public void WatchListsMineAndAColleagues()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);

                var screen = Input(device, "tap Watch List", "2 Of 2 Patients.");
                Assert.Contains("Label: Dr Alice Jones", screen);
                Assert.Contains("Label: New Result", screen);
                // The critical to-do flag is checked through the view model because the screen
                // text does not carry it.
                Assert.True(Row(device, "Morgan").ToDoIsCritical);
                Assert.DoesNotContain("DECEASED", screen);
                Input(device, "tap PARRY, Dafydd", "PatientName: PARRY, Dafydd (M)");
                Input(device, "tap BackArrow", "2 Of 2 Patients.");

                // Choosing a colleague in the picker shows that colleague's watch list, which
                // holds different patients, one of them labelled DECEASED.
                Input(device, "tap Dr Alice Jones", "Long Picker");
                screen = Input(device, "tap Bethan Williams", "3 Of 3 Patients.");
                Assert.Contains("HUGHES, Eleri", screen);
                Assert.Contains("Label: DECEASED", screen);
                Assert.DoesNotContain("PARRY, Dafydd", screen);

                Input(device, "tap HUGHES, Eleri", "PatientName: HUGHES, Eleri (F)");
            });
        }

        [Fact]
        public void RecentlyViewedPatientsReopenOrOfferFindPatient()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Patients", "3 Of 3 Patients.");
                Input(device, "tap KOWALSKA, Anna", "PatientName: KOWALSKA, Anna (F)");
                Input(device, "tap BackArrow", "3 Of 3 Patients.");
                Input(device, "tap EVANS, Tomos", "PatientName: EVANS, Tomos (M)");

                Input(device, "tap SideMenuButton");
                var screen = Input(device, "tap SideMenuHistory", "THOMAS, Ifan (M)");
                // Only text from the popup's start onwards is searched, so names on the page
                // beneath cannot upset the order check. The patient viewed last must come first.
                var history = screen.Substring(screen.IndexOf("popup HistoryPopupPage"));
                Assert.True(history.IndexOf("EVANS, Tomos (M)") < history.IndexOf("KOWALSKA, Anna (F)"), history);

                Input(device, "tap KOWALSKA, Anna (F)", "PatientName: KOWALSKA, Anna (F)");
                Assert.DoesNotContain("HistoryPopupPage", device.Screen());

                Input(device, "tap SideMenuButton");
                Input(device, "tap SideMenuHistory", "THOMAS, Ifan (M)");
                // A history entry the app cannot find offers the Find page instead of opening a
                // record. Yes takes the user there.
                Input(device, "tap THOMAS, Ifan (M)", "Unable to find patient, do you wish to go to the Find Patient page?");
                Input(device, "tap Yes", "Find Patient Page");
            });
        }

        // The rules the jobs rest on.

        [Fact]
        public void ThePickerTakesNoMoreThanTheServersMaximumAndAPullReloadsTheList()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Patients", "3 Of 3 Patients.");
                Input(device, "tap Consultant", "2 Of 2 Patients.");
                Input(device, "tap Dr Rhys Evans", "Long Picker");
                // These four join the consultant already chosen, making five. A sixth is refused
                // with an alert, so five is the limit here.
                foreach (var consultant in new[] { "Dr Megan Price", "Miss Elin Morgan", "Mr Owen Thomas", "Dr Sian Lewis" })
                    Input(device, "tap " + consultant);
                Input(device, "tap Dr Nia Rowlands", "Please unselect another item before selecting this one");
                Input(device, "tap OK");
                Assert.Contains("5 Consultants Selected", Input(device, "tap BackArrow", "Of 5 Patients."));
                // Pulling on a row reloads the list, which then shows all five patients, with a
                // row missing from the earlier view.
                Assert.Contains("PARRY, Dafydd", Input(device, "pull EVANS, Tomos", "5 Of 5 Patients."));
            });
        }

        [Fact]
        public void TheListChoiceIsKeptWhenThePageIsOpenedAgain()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Patients", "3 Of 3 Patients.");
                Input(device, "tap Ward A1 Acute Medicine", "Long Picker");
                Input(device, "tap Ward B2 Surgery");
                Input(device, "tap BackArrow", "4 Of 4 Patients.");
                Input(device, "tap Watch List", "2 Of 2 Patients.");

                // Leaving for the watch list and coming back keeps the two-ward choice. The
                // specialty choice made afterwards is kept in the same way.
                Assert.Contains("2 Wards Selected", Input(device, "tap Patients", "4 Of 4 Patients."));
                Input(device, "tap Specialty", "Label: General Medicine");
                Input(device, "tap Watch List", "2 Of 2 Patients.");
                Assert.Contains("Label: General Medicine", Input(device, "tap Patients", "3 Of 3 Patients."));
            });
        }

        [Fact]
        public void AnAddWithTheServerGoneShowsTheConnectionErrorNotSuccess()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Patients", "3 Of 3 Patients.");
                // Called here so that the server is stopped, through the callback given to Run,
                // after the list has loaded and before the add is tried.
                AppProcess.OnHost();

                Input(device, "swipe KOWALSKA, Anna");
                device.Input("tap Add");
                // A fixed three-second wait precedes the checks. The screen must then show the
                // connection error and no success text.
                Thread.Sleep(3000);

                Assert.Contains("Unable to connect to the App service.", device.Screen());
                Assert.DoesNotContain("Patient successfully added", device.Screen());
            }, () => server.Stop());
        }
    }
}
