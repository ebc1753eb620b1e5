/*
 * End-to-end tests of finding a patient. Each test makes a new install through Run, signs in, then
 * drives the app with scripted taps, typing, scans and back presses, and checks the texts the
 * screen shows. xUnit builds a new instance for every test, so each test starts its own server in
 * the field initialiser and stops it in Dispose. The first four tests follow whole jobs: an NHS
 * number, a header barcode, an eMPI search, and another health board's patient. The rest pin the
 * rules those jobs depend on, such as validation alerts, repeated searches after going back, and
 * the camera permission.
 */
using System;
using System.Linq;
using CalveTix.Host;
using CalveTix.ViewModels.ContentPages.PatientViewModels;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    /// <summary>Finding a patient: by NHS or hospital number, by barcode, in the eMPI; the read-only eMPI patient.</summary>
    public class FindPatientJobsTests : IDisposable
    {
        readonly Server.Server server = AppProcess.StartServer();

        public void Dispose()
        {
            server.Stop();
            // Run already sets this variable for each test, but clearing it here means a camera
            // test leaves no permission behind in the process environment once it ends.
            Environment.SetEnvironmentVariable("CALVETIX_PERMISSIONS", null);
        }

        // A fresh install in a process of its own, the camera permission granted or not, signed in up to the dashboard.
        static void Run(Action<AndroidDevice> body, bool camera = false)
        {
            AppProcess.NewInstall();
            // Passing null removes the variable, so only tests with camera: true see the
            // permission. It is set before AppProcess.Run so that it is in place when the body
            // starts.
            Environment.SetEnvironmentVariable("CALVETIX_PERMISSIONS", camera ? "Camera" : null);
            AppProcess.Run(body);
        }

        [Fact]
        public void AnNhsNumberWithTwoRegistrationsListsBothAndARowOpensThatPatient()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");

                // This NHS number matches two registrations, so the search shows a result list
                // instead of opening a patient. The trailing newline on the shorter name stops it
                // from also matching inside the longer one, which begins with the same letters.
                Input(device, "type NHSNumberEntry 4010232218", "Patient Search", "Bowen, Rhian\n", "Bowen, Rhiannon\n");
                Input(device, "tap Bowen, Rhiannon", "Patient H***009", "PatientName: BOWEN, Rhiannon (F)", "7 Heol Hir");
                // The first back press leaves the patient and the second leaves the result list.
                // The Find page then still holds the searched number in its header box.
                device.Input("back");
                Input(device, "back", "Find Patient Page", "NHSNumberToolbarEntry: 4010232218");
            });
        }

        [Fact]
        public void TheHeaderBarcodeScanFindsTheScannedPatient()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);

                // The header's barcode button opens the Find page with the scan popup over it. It
                // needs camera: true, because without the permission an alert appears instead (see
                // the test further down).
                Input(device, "tap BarcodeButton", "Find Patient Page", "popup ScanPage");
                // A scanned hospital number opens its patient directly, with no result list, and
                // the scan popup is closed afterwards.
                Input(device, "scan H100003", "PatientName: PARRY, Dafydd (M)");
                Assert.Empty(device.Popups);
            }, camera: true);
        }

        [Fact]
        public void AnEmpiSearchByNameAndDateOfBirthListsTheMatchesAndOneWithALocalNumberOpensItsRecord()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");
                Input(device, "tap EMPITab", "EMPISearchButton");

                device.Input("type ForenameEntry Rhian");
                device.Input("type SurnameEntry Bowen");
                device.Input("type DOBPicker 1958-10-03");
                // Forename, surname and date of birth are all filled before searching. A later
                // test shows the button does nothing while the date of birth is missing.
                Input(device, "tap EMPISearchButton", "eMPI Search Results", "Bowen, Rhian\n", "Bowen, Rhiannon");
                // This match has a local hospital number, so tapping it opens the full patient
                // record rather than the read-only page.
                Input(device, "tap Bowen, Rhian", "Patient H***008", "PatientName: BOWEN, Rhian (F)");
            });
        }

        [Fact]
        public void AnEmpiPatientOfAnotherHealthBoardOpensReadOnlyWithTheirTests()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");
                device.Input("type EMPINHSNumberEntry 4857773465");
                Input(device, "tap EMPISearchButton", "eMPI Search Results", "Jenkins, Nia");

                // A match with no local record opens the read-only page, marked as not in the
                // local PAS, with the NHS number shown in 3-3-4 groups. Its TESTS tab still lists
                // that patient's tests.
                Input(device, "tap Jenkins, Nia", "Read Only Patient Page", "Not In Local PAS", "485 777 3465", "1 Ffordd yr Wyddfa");
                Input(device, "tap TESTS", "Patient Tests", "Full blood count");
            });
        }

        // The rules and branches the jobs rest on.

        [Fact]
        public void ANumberTheAppRefusesOrTheServerDoesNotKnowIsAlertedAndAHospitalNumberIsSearchedAsOne()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");

                // A five-digit value is refused by the app with an Invalid NHS Number alert. A
                // well-formed ten-digit number the server does not hold gives Selected Patient Not
                // Found instead, with the number echoed in 3-3-4 groups.
                Input(device, "type NHSNumberEntry 12345", "Invalid NHS Number", "Please enter a valid NHS Number");
                device.Input("tap OK");
                Input(device, "type NHSNumberEntry 1234567890", "Selected Patient Not Found", "Patient ID: 123 456 7890");
                device.Input("tap OK");
                // The link switches to hospital number entry. A blank value is refused, and a
                // known hospital number opens its patient directly.
                Input(device, "tap NoNHSNumberLink", "HospitalNumberEntry");
                Input(device, "type HospitalNumberEntry  ", "Invalid Hospital Number");
                device.Input("tap OK");
                Input(device, "type HospitalNumberEntry H100002", "PatientName: HUGHES, Eleri (F)");
            });
        }

        [Fact]
        public void TheHeaderBoxSearchesTheNumberTypedIntoIt()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);

                // The toolbar box on the dashboard searches without going through the Find page.
                // After the not-found alert is dismissed, no popup may remain before the next
                // search.
                Input(device, "type NHSNumberToolbarEntry 9999999999", "Selected Patient Not Found", "Patient ID: 999 999 9999");
                device.Input("tap OK");
                Assert.Empty(device.Popups);
                Input(device, "type NHSNumberToolbarEntry 4010232137", "PatientName: MORGAN, Gareth (M)");
            });
        }

        [Fact]
        public void BackFromAPatientTheResultListIsSearchedAgainAndIsNotCalledEmpty()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");
                Input(device, "type NHSNumberEntry 4010232218", "Bowen, Rhian\n", "Bowen, Rhiannon\n");
                // The empty-list message must not appear next to real rows, either here on the
                // first search or after the repeat on going back.
                Assert.DoesNotContain("No patients found", device.Screen());
                Input(device, "tap Bowen, Rhian", "Patient H***008");

                // Searched again, the rows carry the names as the server gives them.
                Input(device, "back", "Patient Search", "BOWEN, Rhian\n", "BOWEN, Rhiannon\n");
                Assert.DoesNotContain("No patients found", device.Screen());
            });
        }

        [Fact]
        public void WithoutTheCameraPermissionTheScannerStaysClosed()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);

                // Without the permission an alert explains why, and the scan page is never opened.
                Input(device, "tap BarcodeButton", "Unable to access Barcode Scanner", "does not have permissions to access the camera");
                Assert.DoesNotContain("ScanPage", device.Screen());
            });
        }

        [Fact]
        public void TheFindPagesScanIconScansAnNhsNumberWithTwoRegistrationsIntoTheResultList()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");

                Input(device, "tap ScanBarcodeButton", "popup ScanPage");
                // A number scanned from the Find page's own icon goes into the same search as a
                // typed one. So two registrations give the result list rather than opening a
                // patient.
                Input(device, "scan 4010232218", "Patient Search", "Bowen, Rhian\n", "Bowen, Rhiannon\n");
            }, camera: true);
        }

        [Fact]
        public void SearchStaysOffUntilForenameSurnameAndDateOfBirthAreAllGivenAndAnEmptyAnswerIsNotFound()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");

                device.Input("type ForenameEntry Rhian");
                device.Input("type SurnameEntry Bowen");
                // With no date of birth, tapping search leaves the Find page in place and raises
                // no alert.
                device.Input("tap EMPISearchButton");
                Assert.Contains("Find Patient Page", device.Screen());
                Assert.Empty(device.Popups);

                device.Input("tap Clear");
                device.Input("type EMPINHSNumberEntry 1234567890");
                // An NHS number alone is enough to search. An empty answer from the eMPI gives the
                // Invalid Patient alert.
                Input(device, "tap EMPISearchButton", "Invalid Patient", "Patient could not be found. Check details are valid.");
            });
        }

        [Fact]
        public void BackFromAPatientAnNhsNumberSearchIsRepeatedByNhsNumber()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");
                device.Input("type EMPINHSNumberEntry 4010232137");
                Input(device, "tap EMPISearchButton", "eMPI Search Results", "Morgan, Gareth");
                Input(device, "tap Morgan, Gareth", "PatientName: MORGAN, Gareth (M)");

                // Going back repeats the search by NHS number rather than by the typed names.
                Input(device, "back", "eMPI Search Results", "Morgan, Gareth");
                var results = (EMPISearchResultPageViewModel)device.Page.BindingContext;
                // The count message is read from the page's view model and polled with WaitFor, so
                // the check does not depend on when the repeated search sets it. The current
                // message is the failure text.
                Assert.True(device.WaitFor(() => results.DisplayCountMessage == "1 Patient."), results.DisplayCountMessage);
            });
        }

        [Fact]
        public void AReadOnlyPatientWithNoTestsOrDocumentsIsToldSo()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Find", "Find Patient Page");
                device.Input("type EMPINHSNumberEntry 7213456784");
                Input(device, "tap EMPISearchButton", "Price, Lowri");
                Input(device, "tap Price, Lowri", "Read Only Patient Page", "PRICE, Lowri (F)");

                // A read-only patient with nothing on record gets an alert on each tab instead of
                // an empty list. Close dismisses the first alert before DOCUMENTS is tapped.
                Input(device, "tap TESTS", "No Tests Available", "Patient has no results or requests");
                device.Input("tap Close");
                Input(device, "tap DOCUMENTS", "No Documents Available", "Patient has no documents");
            });
        }
    }
}
