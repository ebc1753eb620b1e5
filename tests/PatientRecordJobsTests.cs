/*
 * End-to-end tests of a patient's record and its tabs. Each test installs the app for one account,
 * signs in, and opens a patient by NHS number through OpenPatient, against the server this
 * instance starts and Dispose stops. Client builds a separate service client signed in as a given
 * account, so a test can change data behind the app's back or confirm what the app wrote to the
 * server. Some tests pass a second account to Run to show what another user sees or may do. The
 * connection-error test stops the server through AppProcess.OnHost.
 */
using System;
using System.Linq;
using Android.OS;
using CalveTix.Droid.AppService;
using CalveTix.Host;
using CalveTix.ViewModels.ContentPages;
using Rg.Plugins.Popup.Services;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    /// <summary>
    /// Patient record, quick note, to-dos, documents, transfer: the app started as MainActivity
    /// starts it, signed in, a patient found on the Find tab, against the stand-in server.
    /// </summary>
    public class PatientRecordJobsTests : IDisposable
    {
        readonly Server.Server server = AppProcess.StartServer();

        public void Dispose() => server.Stop();

        // A fresh install signed in as the account; the body crosses into the app's process, so it captures nothing.
        static void Run(Action<AndroidDevice> body, string account = "alice.jones@calvetix.example")
        {
            // The account passed here is the one the app signs in as. Tests that pass another
            // account see that user's watch list and rights.
            AppProcess.NewInstall(account);
            AppProcess.Run(body);
        }

        static void OpenPatient(AndroidDevice device, string nhsNumber)
        {
            // Waiting first for the search button and then for the quick note edit button ensures
            // the record is on screen before the caller goes on. Each number used here opens one
            // patient directly, with no result list.
            Input(device, "tap Find", "Button SearchNHSNumberButton");
            Input(device, "type NHSNumberEntry " + nhsNumber, "Button EditQuickNote");
        }

        // The back-end as another device signed in as the account sees it.
        static (MobileServices_2_2, AuthorisationRequirements) Client(string email)
        {
            // The URL comes from the environment. The bearer token and issuing authority are the
            // same fixed values for every account.
            var client = new MobileServices_2_2 { Url = Environment.GetEnvironmentVariable("CALVETIX_SERVICE_URL"), AuthorisationHeader = "Bearer token-t" };
            var signIn = client.AuthoriseUser("token-t", email, new AuthorisationAuditData(), null);
            // The authorisation id returned by sign-in goes into the credentials that every later
            // call on this client passes.
            return (client, new AuthorisationRequirements { AuthorisationId = signIn.AuthorisationID, AzureToken = "token-t", IssuingAuthority = 126 });
        }

        [Fact]
        public void PatientRecordShowsThePatientWritesTheAccessHistoryAndPullsFreshData()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Shows(device, "Label PatientName: MORGAN, Gareth (M)");
                Shows(device, "Label: General Medicine\n  Label: Consultant:\n  Label: Dr Rhys Evans\n  Label controlLabel: Ward:\n  Label: Ward A1 Acute Medicine\n  Label: Address:\n  Label Address: 12 Heol y Llan\n"
                    + "  Label: Quick Note:\n  Label: 08-Dec-2026\n  Label QuickNote: Daughter is next of kin; call before any move.");
                Shows(device, "Label ControlLabel: TESTS\n  Label NotificationLabel: 2\n  Label ControlLabel: TO DO\n  Label NotificationLabel: 1\n");
                Input(device, "tap Address", "Label: Address\n  Label: 12 Heol y Llan\nWhitchurch\n");
                Input(device, "tap OK", "Label CellLabel: Find");

                // A second account reads the access history and finds the patient just opened,
                // which shows the app recorded the visit. It then adds a quick note the app has
                // not fetched yet.
                var (client, credentials) = Client("bethan.williams@calvetix.example");
                Assert.Contains(client.GetPatientHistory(credentials, "ajones", 126), h => h.PatientID == "H100001");
                Assert.True(client.AddPatientInformation("H100001", "Family meeting booked for Friday", credentials));

                // Only a pull-to-refresh fetches the record again, so the new note appearing
                // proves the refresh reached the server.
                Input(device, "pull PullToRefresh", "Label QuickNote: Family meeting booked for Friday");
            });
        }

        [Fact]
        public void DeceasedPatientOnTheWatchListIsOfferedRemovalOnOpening()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232145");
                Shows(device, "Label DateOfDeath: 02-Nov-2026");
                // This account watches the patient, who has a date of death, so the app asks on
                // opening. Keep On List leaves the watch list unchanged, which is why the question
                // comes back on the second opening.
                Shows(device, "This patient is marked deceased in the Patient Administration System, do you wish to remove them from your personal watch list?\n  Button: Remove\n  Button: Keep On List");
                device.Input("tap Keep On List");

                // Opened again from the History popup, the question waits for that popup to close.
                Input(device, "tap BackArrow", "Button SearchNHSNumberButton");
                device.Input("tap SideMenuButton");
                Input(device, "tap SideMenuHistory", "MORGAN, William (M)");
                Input(device, "tap MORGAN, William (M)", "do you wish to remove them from your personal watch list?\n  Button: Remove\n  Button: Keep On List");
                // WaitFor polls the server until the patient is off this account's watch list,
                // with the screen as the failure text.
                device.Input("tap Remove");

                var (client, credentials) = Client("bethan.williams@calvetix.example");
                Assert.True(device.WaitFor(() => !client.IsPatientOnWatchList("NHSnumber", "4010232145", credentials)), device.Screen());
            }, "bethan.williams@calvetix.example");
        }

        [Fact]
        public void QuickNoteHistoryWithTheServerGoneShowsTheConnectionError()
        {
            // This test cannot use this file's Run, which takes no onHost callback. Any exception
            // on the main looper is captured, and it must still be null at the end, so the failure
            // has to reach the user as a Connection Error alert rather than escape.
            AppProcess.NewInstall("alice.jones@calvetix.example");
            AppProcess.Run(device =>
            {
                Exception crash = null;
                Looper.MainLooper.UnhandledException += e => crash = e;
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                // The server is stopped only after the record has loaded, so it is the History
                // request that fails.
                AppProcess.OnHost();
                Input(device, "tap History", "Connection Error");
                Assert.Null(crash);
            }, () => server.Stop());
        }

        [Fact]
        public void QuickNoteIsSavedOnTheServerShownOnTheRecordAndListedInItsHistory()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Input(device, "tap EditQuickNote", "Editor QuickNoteEditor: Daughter is next of kin; call before any move.");
                device.Input("type QuickNoteEditor Nil by mouth from midnight");
                // Saving replaces the shown note, and its date becomes today's in the record's
                // dd-MMM-yyyy form.
                Input(device, "tap Save", "Label QuickNote: Nil by mouth from midnight");
                Shows(device, $"Label: {DateTime.Now:dd-MMM-yyyy}\n  Label QuickNote:");

                // The history lists the new note under the current user and the older note with
                // its own author and time. Tapping an entry opens its details, including who wrote
                // it.
                Input(device, "tap History", "Label: Quick Note History");
                Shows(device, "Label: Dr Alice Jones\n  Label: Nil by mouth from midnight\n");
                Shows(device, "Label: 08-Dec-2026 18:00\n  Label: Bethan Williams\n  Label: Daughter is next of kin; call before any move.");
                Input(device, "tap Daughter is next of kin; call before any move.", "Label: Quick Note By:\n  Label: Bethan Williams");
            });
        }

        [Fact]
        public void EmptyQuickNoteIsSentAndRefusedSoTheLastNoteStays()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Input(device, "tap EditQuickNote", "Editor QuickNoteEditor: Daughter");
                // The emptied editor is still saved and its popup closes. The record keeps the
                // previous note, and the server's history still holds a single entry, so the empty
                // note was not stored.
                device.Input("type QuickNoteEditor ");
                device.Input("tap Save");
                Assert.True(device.WaitFor(() => device.Popups.Count == 0), device.Screen());

                Shows(device, "Label QuickNote: Daughter is next of kin; call before any move.");
                var (client, credentials) = Client("alice.jones@calvetix.example");
                Assert.Single(client.GetPatientInformationHistoryByPatient("H100001", credentials));
            });
        }

        [Fact]
        public void ToDoAddedAndCompletedUpdatesTheListAndThePatientsCount()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                // Completed items are only partly listed until Show All Completed reveals the
                // rest, including their completion notes.
                Input(device, "tap TO DO", "Label: Repeat FBC in the morning\n  Label: Completed\n  Button ShowAllCompleted: Show All Completed");
                Input(device, "tap ShowAllCompleted", "Label: CT head after fall\n  Label: No acute findings");

                // The new item gets a category, text and a Tomorrow due date. Going back shows the
                // TO DO count rising from 1 to 2.
                Input(device, "tap AddToDo", "Entry ItemTextEntry: ");
                device.Input("type CategoryPicker Imaging");
                device.Input("type ItemTextEntry Chest X-ray after drain");
                device.Input("tap Tomorrow");
                Input(device, "tap Save", "Label: Chest X-ray after drain\n  Label: Completed");
                Input(device, "back", "Label ControlLabel: TO DO\n  Label NotificationLabel: 2");

                Input(device, "tap TO DO", "Label: Chest X-ray after drain");
                Input(device, "tap Chest X-ray after drain", "Switch CompletedSwitch: off");
                // Completing it with a note puts the note in the row and brings the count back to
                // 1.
                device.Input("tap CompletedSwitch");
                device.Input("type CompletedTextEditor No pneumothorax");
                Input(device, "tap Save", "Label: Chest X-ray after drain\n  Label: No pneumothorax");
                Assert.True(device.WaitFor(() => !device.Screen().Contains("Label: Chest X-ray after drain\n  Label: Completed")), device.Screen());
                Input(device, "back", "Label ControlLabel: TO DO\n  Label NotificationLabel: 1");
            });
        }

        [Fact]
        public void ToDoSaveIsRefusedWithoutCategoryOrTextOrWithAPastDueDate()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Input(device, "tap TO DO", "Button AddToDo: Add");
                Input(device, "tap AddToDo", "Entry ItemTextEntry: ");
                // A refusal shows up as the add form still being open after Save.
                void SaveRefused()
                {
                    device.Input("tap Save");
                    Assert.Contains("Entry ItemTextEntry", device.Screen());
                }

                // Three refusals in turn: text but no category, then a category with empty text,
                // then a specific due date of yesterday.
                device.Input("type ItemTextEntry Refer to dietitian");
                device.Input("tap None");
                SaveRefused();
                device.Input("type CategoryPicker Other");
                device.Input("type ItemTextEntry");
                SaveRefused();
                device.Input("type ItemTextEntry Refer to dietitian");
                device.Input("tap Specific");
                device.Input($"type DueDatePicker {DateTime.Today.AddDays(-1):yyyy-MM-dd}");
                SaveRefused();

                // Setting the due date back to None makes the same entry valid, and it is saved
                // under its category.
                device.Input("tap None");
                Input(device, "tap Save", "Label: Other\n  Label: ");
                Shows(device, "Label: Refer to dietitian");
            });
        }

        [Fact]
        public void DocumentsListSearchesAndFiltersThePatientsDocuments()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Input(device, "tap DOCUMENTS", "Label: Discharge advice letter\n  Label: 12-Dec-2026 16:00\n  Label: DAL\n  Label: Dr Alice Jones\n  Label: Clinic letter - cardiology\n");
                // Thumbnails are read from the page's view model, and each stream is opened to
                // check that both documents have non-empty images.
                var thumbnails = Looper.MainLooper.Send(() => ((DocumentListPageViewModel)Xamarin.Forms.Application.Current.MainPage.BindingContext).DocumentList.Select(d => d.ThumbnailImage).ToList());
                Assert.Equal(2, thumbnails.Count);
                Assert.All(thumbnails, t => Assert.True(((Xamarin.Forms.StreamImageSource)t).Stream(default).Result.Length > 0));

                // The search text and an author filter work together. The filter button shows one
                // active filter, and the other document leaves the list.
                device.Input("type SearchEntry letter");
                Input(device, "tap Filter", "Label: Select Author");
                Input(device, "tap Document Date", "Label: Event Date");
                Input(device, "tap Event Date", "Label: Sort By\n  Label: Event Date");
                Input(device, "tap Select Author", "Label: No Filter");
                device.Input("tap Dr Alice Jones");
                Input(device, "tap BackArrow", "Label: Author\n  Label: Dr Alice Jones");
                Input(device, "tap Submit Filter", "Button Filter: Filter (1)\n  Label: Discharge advice letter\n");
                Assert.True(device.WaitFor(() => !device.Screen().Contains("cardiology")), device.Screen());

                // Changing the search to the other document's term brings that document back and
                // hides the first.
                Input(device, "type SearchEntry cardiology", "Label: Clinic letter - cardiology");
                Assert.True(device.WaitFor(() => !device.Screen().Contains("Discharge advice letter")), device.Screen());

                Input(device, "tap Filter", "Label: Author\n  Label: Dr Alice Jones");
                // Clear Filters asks for confirmation first, and the test ends at that question.
                Input(device, "tap Clear Filters", "Label: Confirmation\n  Label: Are you sure you wish to clear all filter selections?\n  Button: No\n  Button: Yes");
            });
        }

        [Fact]
        public void ReadOnlyPatientsDocumentsAreAskedForByTheirAbsentHospitalNumberSoNoneShow()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Button SearchNHSNumberButton");
                // This patient has no local record, so they are reached through the eMPI tab
                // rather than OpenPatient.
                device.Input("tap EMPITab");
                device.Input("type EMPINHSNumberEntry 7213456784");
                Input(device, "tap EMPISearchButton", "Label: Price, Lowri");
                Input(device, "tap Price, Lowri", "Label: Not In Local PAS");
                Input(device, "tap DOCUMENTS", "Label: No Documents Available\n  Label: Patient has no documents");
            });
        }

        [Fact]
        public void TransferMovesThePatientAndALaterDatedOneIsRefused()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Input(device, "tap TRANSFER", "Button Reset: Reset to current values");
                Input(device, "tap Ward:", "Label: Ward B2 Surgery\n");
                Input(device, "tap Ward B2 Surgery", "Label: Ward B2 Surgery\n  Button Transfer");
                // Reset puts back the patient's current ward after a change is picked.
                Input(device, "tap Reset", "Label: Ward A1 Acute Medicine\n  Button Transfer");

                Input(device, "tap Specialty:", "Label: Geriatric Medicine");
                // Choosing a new specialty clears the consultant to Select Clinician, so a
                // consultant is picked again before the ward.
                Input(device, "tap General Surgery", "Label: Select Clinician");
                Input(device, "tap Consultant:", "Label: Mr Owen Thomas");
                Input(device, "tap Mr Owen Thomas", "Label: Mr Owen Thomas\n  Label: Ward:");
                Input(device, "tap Ward:", "Label: Ward B2 Surgery");
                Input(device, "tap Ward B2 Surgery", "Label: Ward B2 Surgery\n  Button Transfer");
                Input(device, "tap Transfer", "Patient Transferred Successfully");
                Input(device, "tap OK", "Label: General Surgery\n  Label: Consultant:\n  Label: Mr Owen Thomas\n  Label controlLabel: Ward:\n  Label: Ward B2 Surgery\n  Label: Address:");
                var (client, credentials) = Client("alice.jones@calvetix.example");
                // The server is asked directly for the current admission, to confirm that its ward
                // really changed.
                Assert.Equal("B2", client.GetPatientAdmissionDetails("H100001", credentials).Single(a => a.AdmissionType == AdmissionDetailsType.Current).InPatientLocation.Ward.TypeId);

                Input(device, "tap TRANSFER", "Button Reset: Reset to current values");
                Input(device, "tap Ward:", "Label: Ward A1 Acute Medicine");
                Input(device, "tap Ward A1 Acute Medicine", "Label: Ward A1 Acute Medicine\n  Button Transfer");
                // Yesterday is earlier than the transfer just recorded today, so the server
                // refuses it. The same transfer dated today is then accepted.
                device.Input($"type TransferDatePicker {DateTime.Today.AddDays(-1):yyyy-MM-dd}");
                Input(device, "tap Transfer", "Label: Transfer Failed\n  Label: Another transfer has been recorded after this date or time");
                Input(device, "tap OK", "Button Transfer");
                device.Input($"type TransferDatePicker {DateTime.Today:yyyy-MM-dd}");
                Input(device, "tap Transfer", "Patient Transferred Successfully");
            });
        }

        [Fact]
        public void TransferByAUserWithoutPasRightsShowsThePermissionMessage()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenPatient(device, "4010232137");
                Input(device, "tap TRANSFER", "Button Reset: Reset to current values");
                Input(device, "tap Ward:", "Label: Ward B2 Surgery\n");
                Input(device, "tap Ward B2 Surgery", "Label: Ward B2 Surgery\n  Button Transfer");
                // The same steps that succeed for the first account end here in the permission
                // message, because this account lacks the PAS rights.
                device.Input("tap Transfer");

                Shows(device, "Label: Patient is not Transferred\n  Label: Permissions required in WPAS");
            }, "bethan.williams@calvetix.example");
        }
    }
}
