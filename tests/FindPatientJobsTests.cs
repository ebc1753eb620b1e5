using System;
using System.IO;
using System.Linq;
using Android.OS;
using CalveTix.Droid;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using CalveTix.ViewModels.ContentPages.PatientViewModels;
using Plugin.Permissions;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>
    /// The app as MainActivity starts it against the stand-in server, signed in once with a PIN. The app keeps its
    /// service client and phone database for the life of the process, as on a device, so the find tests share it.
    /// </summary>
    public class SignedInApp : IDisposable
    {
        readonly Server.Server server = new Server.Server();

        public AndroidDevice Device { get; }

        public SignedInApp()
        {
            server.Start();
            Environment.SetEnvironmentVariable("CALVETIX_SERVICE_URL", $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx");
            Environment.SetEnvironmentVariable("CALVETIX_DATA", Path.Combine(Path.GetTempPath(), "calvetix-" + Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("CALVETIX_SIGNIN_ACCOUNT", "alice.jones@calvetix.example");
            var device = Device = AndroidDevice.Start(() => new MainActivity());
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
            device.Input("tap LoginButton");
            Assert.True(device.WaitFor(() => device.Screen().Contains("PinReEntry")), device.Screen());
            device.Input("type PinEntry 123456");
            device.Input("type PinReEntry 123456");
            device.Input("tap Save");
            Assert.True(device.WaitFor(() => device.Screen().Contains("OrganisationLabel") && device.Popups.Count == 1), device.Screen());
            device.Input("tap OK");
        }

        // Signed out at the end, so what starts next finds no stored session.
        public void Dispose()
        {
            Looper.MainLooper.Send(() => LoginHelper.LogOut());
            Device.WaitFor(() => Device.Page?.GetType().Name == "LoginPage");
            Device.Settle();
            server.Stop();
        }
    }

    /// <summary>Finding a patient: by NHS or hospital number (J8), by barcode (J9), in the eMPI (J10); the read-only eMPI patient (J13).</summary>
    public class FindPatientJobsTests : IClassFixture<SignedInApp>
    {
        readonly SignedInApp app;

        public FindPatientJobsTests(SignedInApp app)
        {
            this.app = app;
        }

        // Each test starts with no popup open, from the dashboard, with the camera permission as given.
        AndroidDevice SignedIn(bool camera = false)
        {
            var device = app.Device;
            var granted = PermissionsImplementation.Current.Granted;
            granted.Clear();
            if (camera)
                granted.Add(Plugin.Permissions.Abstractions.Permission.Camera);
            device.Settle();
            Looper.MainLooper.Send(() => PopupNavigation.Instance.PopAllAsync(false));
            device.Input("tap HomeButtonLogo");
            Assert.True(Shows(device, "OrganisationLabel"), device.Screen());
            return device;
        }

        static bool Shows(AndroidDevice device, params string[] texts) => device.WaitFor(() => texts.All(device.Screen().Contains));

        static void Then(AndroidDevice device, string input, params string[] texts)
        {
            device.Input(input);
            Assert.True(Shows(device, texts), device.Screen());
        }

        [Fact]
        public void J8_AnNhsNumberWithTwoRegistrationsListsBothAndARowOpensThatPatient()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");

            Then(device, "type NHSNumberEntry 4010232218", "Patient Search", "Bowen, Rhian\n", "Bowen, Rhiannon\n");
            Then(device, "tap Bowen, Rhiannon", "Patient H***009", "PatientName: BOWEN, Rhiannon (F)", "7 Heol Hir");
        }

        [Fact]
        public void J9_TheHeaderBarcodeScanFindsTheScannedPatient()
        {
            var device = SignedIn(camera: true);

            Then(device, "tap BarcodeButton", "Find Patient Page", "popup ScanPage");
            Then(device, "scan H100003", "PatientName: PARRY, Dafydd (M)");
            Assert.Empty(device.Popups);
        }

        [Fact]
        public void J10_AnEmpiSearchByNameAndDateOfBirthListsTheMatchesAndOneWithALocalNumberOpensItsRecord()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");
            Then(device, "tap EMPITab", "EMPISearchButton");

            device.Input("type ForenameEntry Rhian");
            device.Input("type SurnameEntry Bowen");
            device.Input("type DOBPicker 1958-10-03");
            Then(device, "tap EMPISearchButton", "eMPI Search Results", "Bowen, Rhian\n", "Bowen, Rhiannon");
            Then(device, "tap Bowen, Rhian", "Patient H***008", "PatientName: BOWEN, Rhian (F)");
        }

        [Fact]
        public void J13_AnEmpiPatientOfAnotherHealthBoardOpensReadOnlyWithTheirTests()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");
            device.Input("type EMPINHSNumberEntry 4857773465");
            Then(device, "tap EMPISearchButton", "eMPI Search Results", "Jenkins, Nia");

            Then(device, "tap Jenkins, Nia", "Read Only Patient Page", "Not In Local PAS", "485 777 3465", "1 Ffordd yr Wyddfa");
            Then(device, "tap TESTS", "Patient Tests", "Full blood count");
        }

        // The rules and branches the jobs rest on.

        [Fact]
        public void J8_ANumberTheAppRefusesOrTheServerDoesNotKnowIsAlertedAndAHospitalNumberIsSearchedAsOne()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");

            Then(device, "type NHSNumberEntry 12345", "Invalid NHS Number", "Please enter a valid NHS Number");
            device.Input("tap OK");
            Then(device, "type NHSNumberEntry 1234567890", "Selected Patient Not Found", "Patient ID: 123 456 7890");
            device.Input("tap OK");
            Then(device, "tap NoNHSNumberLink", "HospitalNumberEntry");
            Then(device, "type HospitalNumberEntry  ", "Invalid Hospital Number");
            device.Input("tap OK");
            Then(device, "type HospitalNumberEntry H100002", "PatientName: HUGHES, Eleri (F)");
        }

        [Fact]
        public void J8_TheHeaderBoxSearchesOnceWhenItsTenthDigitIsTyped()
        {
            var device = SignedIn();

            Then(device, "type NHSNumberToolbarEntry 9999999999", "Selected Patient Not Found", "Patient ID: 999 999 9999");
            Assert.Single(device.Popups);
            device.Input("tap OK");
            Then(device, "type NHSNumberToolbarEntry 4010232137", "PatientName: MORGAN, Gareth (M)");
        }

        [Fact]
        public void J8_BackFromAPatientTheResultListIsSearchedAgainAndIsNotCalledEmpty()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");
            Then(device, "type NHSNumberEntry 4010232218", "Bowen, Rhian\n", "Bowen, Rhiannon\n");
            Assert.DoesNotContain("No patients found", device.Screen());
            Then(device, "tap Bowen, Rhian", "Patient H***008");

            // Searched again, the rows carry the names as the server gives them.
            Then(device, "back", "Patient Search", "BOWEN, Rhian\n", "BOWEN, Rhiannon\n");
            Assert.DoesNotContain("No patients found", device.Screen());
        }

        [Fact]
        public void J9_WithoutTheCameraPermissionTheScannerStaysClosed()
        {
            var device = SignedIn();

            Then(device, "tap BarcodeButton", "Unable to access Barcode Scanner", "does not have permissions to access the camera");
            Assert.DoesNotContain("ScanPage", device.Screen());
        }

        [Fact]
        public void J9_TheFindPagesScanIconScansAnNhsNumberWithTwoRegistrationsIntoTheResultList()
        {
            var device = SignedIn(camera: true);
            Then(device, "tap Find", "Find Patient Page");

            Then(device, "tap ScanBarcodeButton", "popup ScanPage");
            Then(device, "scan 4010232218", "Patient Search", "Bowen, Rhian\n", "Bowen, Rhiannon\n");
        }

        [Fact]
        public void J10_SearchStaysOffUntilForenameSurnameAndDateOfBirthAreAllGivenAndAnEmptyAnswerIsUnavailable()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");

            device.Input("type ForenameEntry Rhian");
            device.Input("type SurnameEntry Bowen");
            device.Input("tap EMPISearchButton");
            Assert.Contains("Find Patient Page", device.Screen());
            Assert.Empty(device.Popups);

            device.Input("tap Clear");
            device.Input("type EMPINHSNumberEntry 1234567890");
            Then(device, "tap EMPISearchButton", "eMPI Unavailable", "Unable to search against the eMPI");
        }

        [Fact]
        public void J10_BackFromAPatientAnNhsNumberSearchIsRepeatedByNhsNumber()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");
            device.Input("type EMPINHSNumberEntry 4010232137");
            Then(device, "tap EMPISearchButton", "eMPI Search Results", "Morgan, Gareth");
            Then(device, "tap Morgan, Gareth", "PatientName: MORGAN, Gareth (M)");

            Then(device, "back", "eMPI Search Results", "Morgan, Gareth");
            var results = (EMPISearchResultPageViewModel)device.Page.BindingContext;
            Assert.True(device.WaitFor(() => results.DisplayCountMessage == "1 Patient."), results.DisplayCountMessage);
        }

        [Fact]
        public void J13_AReadOnlyPatientWithNoTestsOrDocumentsIsToldSo()
        {
            var device = SignedIn();
            Then(device, "tap Find", "Find Patient Page");
            device.Input("type EMPINHSNumberEntry 7213456784");
            Then(device, "tap EMPISearchButton", "Price, Lowri");
            Then(device, "tap Price, Lowri", "Read Only Patient Page", "PRICE, Lowri (F)");

            Then(device, "tap TESTS", "No Tests Available", "Patient has no results or requests");
            device.Input("tap Close");
            Then(device, "tap DOCUMENTS", "No Documents Available", "Patient has no documents");
        }
    }
}
