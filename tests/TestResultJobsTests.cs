/*
 * Runs end-to-end tests that drive the app on a simulated Android device, one fresh install and
 * process per test. Each test signs in, then sends text commands such as "tap X", "type Entry
 * value", "back" and "rotate". The Input helper is given a command and a text expected on the
 * screen, and it returns the screen dump as text, which the test then checks. A server is started
 * for each instance of the class, and Dispose stops it. Some checks read view models or the
 * element tree on the main looper instead, using All to walk the tree and Colour to name a colour.
 */
using System;
using System.Linq;
using System.Threading;
using Android.OS;
using CalveTix.GALLALIA.CustomControls;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using Xamarin.Forms;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    // A patient's tests, acknowledging, results, requests, unsigned results, sign-off, identity mismatch.
    public class TestResultJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// server, and Dispose stops it.
        /// </summary>
        readonly Server.Server server = AppProcess.StartServer();

        public void Dispose()
        {
            server.Stop();
            // One test sets the display size; clearing it here keeps later tests, and the
            // processes they start, from getting that size too.
            Environment.SetEnvironmentVariable("CALVETIX_DISPLAY", null);
        }

        // A fresh install in a process of its own.
        static void Run(Action<AndroidDevice> body)
        {
            AppProcess.NewInstall();
            AppProcess.Run(body);
        }

        static string OpenTests(AndroidDevice device, string nhsNumber)
        {
            // Typing the NHS number loads that patient. The tests wait for the TESTS control
            // before tapping Tests, and the method returns the text of the Patient Tests page.
            Input(device, "type NHSNumberToolbarEntry " + nhsNumber, "ControlLabel: TESTS");
            return Input(device, "tap Tests", "Patient Tests");
        }

        /// <summary>
        /// Splitting on the part gives one more piece than there are matches: "aXbXc" split on "X"
        /// gives 3 pieces, so the count is 2. Text with no match gives 0. Matches are counted
        /// without overlap.
        /// </summary>
        static int Count(string text, string part) => text.Split(new[] { part }, StringSplitOptions.None).Length - 1;

        [Fact]
        public void TestsListShowsFlagsAndCountsAndTheFilterNarrowsAndSorts()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                var screen = OpenTests(device, "9434765870");
                Assert.Contains("DisplayCount: 3 results.", screen);
                // The trailing newline makes only a label reading exactly "New" count, not longer
                // labels that start with "New".
                Assert.Equal(3, Count(screen, "Label: New\n"));
                Assert.Contains("Significant Finding", screen);
                // View-model objects are read on the main looper through Send, which returns the
                // list built there.
                var sensitive = Looper.MainLooper.Send(() => ((TestsPageViewModel)device.Page.BindingContext).TestList.Where(t => t.IsSensitive).Select(t => t.Label).ToList());
                Assert.Equal(new[] { "Chlamydia screen" }, sensitive);

                Input(device, "tap Filter", "Select Departments");
                Input(device, "tap Sort By", "Department");
                Input(device, "tap Tests", "Submit Filter");
                Input(device, "tap Select Departments", "Microbiology");
                // These two taps are sent without waiting for any text; the back arrow then checks
                // that they left "2 Selected".
                device.Input("tap RAD");
                device.Input("tap Haematology");
                Input(device, "tap BackArrow", "2 Selected");
                screen = Input(device, "tap Submit Filter", "2 Results.");
                Assert.Contains("Filter (2)", screen);
                Assert.Equal(2, Count(screen, "Label: New\n"));
                Assert.DoesNotContain("Chlamydia screen", screen);
                // A smaller IndexOf means the text comes earlier on the screen, so this checks the
                // sort order on the screen.
                Assert.True(screen.IndexOf("Full blood count") < screen.IndexOf("MRI pelvis"), screen);
            });
        }
        [Fact]
        public void AcknowledgingClearsTheNewFlagsAndTheBadgeFollows()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                var screen = OpenTests(device, "4010232137");
                Assert.Equal(2, Count(screen, "Label: New\n"));
                Assert.Contains("NotificationLabel: 3", screen);

                // Opening a new result acknowledges it.
                Input(device, "tap Full blood count", "Test Result H***001, 5001");
                device.Input("back");
                screen = Input(device, "tap Results", "Patient Tests");
                // Opening one new result must bring the badge down from 3 to 2.
                Shows(device, "NotificationLabel: 2");
                // WaitFor keeps checking the screen until one New label is left; the last argument
                // is the screen dump shown if it fails.
                Assert.True(device.WaitFor(() => Count(device.Screen(), "Label: New\n") == 1), device.Screen());

                screen = Input(device, "tap Acknowledge", "Notifications Acknowledged");
                // Acknowledging clears every New label that is left, and its button disappears
                // too.
                Assert.DoesNotContain("Label: New\n", screen);
                Assert.DoesNotContain("Acknowledge New Results", screen);
                Shows(device, "NotificationLabel: 1");
            });
        }

        [Fact]
        public void AResultShowsItsItemsAfterTheSensitiveCheckAndPdfsOpenInTheViewer()
        {
            // The variable is set before Run so the new process starts with this display size;
            // Dispose clears it.
            Environment.SetEnvironmentVariable("CALVETIX_DISPLAY", "1600x2560@2");
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenTests(device, "9434765870");
                Input(device, "tap Chlamydia screen", "highly sensitive");
                var screen = Input(device, "tap Cancel", "Patient Tests");
                // Cancel must dismiss the sensitive-result warning without leaving any popup open.
                Assert.Empty(device.Popups);
                Input(device, "tap Chlamydia screen", "highly sensitive");
                screen = Input(device, "tap Proceed", "Chlamydia trachomatis NAAT   Not detected");
                Assert.Contains(": Dr K Laboratory", screen);
                Assert.Contains("08-Dec-2026 11:45", screen);

                OpenTests(device, "4010232137");
                screen = Input(device, "tap Full blood count", "Haemoglobin             98 L g/L      (130-180)");
                Assert.Contains("Film reviewed: hypochromic microcytic red cells.\nSuggest iron studies.", screen);
                device.Input("back");
                Input(device, "tap Urea and electrolytes", "View AKI Guidelines");
                screen = Input(device, "tap View AKI Guidelines", "AKI guidelines - page 1: recognise");
                // The page number entry reads 1 out of 2 pages until 2 is typed in.
                Assert.Contains("Entry pageNumberEntry: 1\n  Label: /\n  Label: 2\n", screen);
                Input(device, "type pageNumberEntry 2", "AKI guidelines - page 2: respond");
                Input(device, "tap Close", "Urea and electrolytes");

                OpenTests(device, "4857773457");
                Input(device, "tap Histopathology", "PDF Test Result Page");
                screen = Input(device, "tap ViewPDF", "Histopathology report - page 1");
                Assert.Contains("Label: PDF Test Result\n", screen);
                Input(device, "type pageNumberEntry 2", "page 2: no malignancy seen");

                // The PDF result page, once left, closes no popup when the screen turns.
                Input(device, "tap Close", "PDF Test Result Page");
                Input(device, "back", "Patient Tests");
                device.Input("tap SideMenuButton");
                Input(device, "tap Profile", "popup ProfilePopupPage");
                // Turning the screen must not close the profile popup opened after the PDF page
                // was left; the next line checks it is still shown.
                device.Input("rotate");
                Assert.Contains("popup ProfilePopupPage", device.Screen());
            });
        }

        [Fact]
        public void ALaboratoryAndARadiologyRequestOpenOnTheirPages()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenTests(device, "4010232137");
                Input(device, "tap Requests", "2 requests.");
                var screen = Input(device, "tap Lipid profile", "Test Request H***001, 12-Dec-2026");
                Assert.Contains("Patient Location: \n  Label: A1", screen);
                Assert.Contains("Priority: \n  Label: Routine", screen);
                Assert.Contains("Clinical Details:\n  Label: Statin review\n  Label: Problems:\n  Label: Hypercholesterolaemia\n  Label: Medication:\n  Label: Atorvastatin 20 mg at night", screen);
                device.Input("back");
                Input(device, "tap Requests", "2 requests.");
                // An hour on, the sign-in has expired: the tap signs in again before the request is fetched.
                CalveTix.App.Authorisation.AzureExpiresOn = DateTimeOffset.Now;
                // The authenticator cache is cleared as well as the expiry being set, so the
                // sign-in again is tested.
                LoginHelper.ClearAuthenticatorCache();
                screen = Input(device, "tap CT Head", "Radiology Request H100001");
                Assert.Contains("CT Head without contrast", screen);
                Assert.Contains("Fall on ward, on anticoagulants", screen);
            });
        }

        [Fact]
        public void UnsignedResultsInMyNameAndPlacedByMeOpenTheirResult()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                var screen = Input(device, "tap Results", "3 Tests.");
                Assert.Contains("GMC: 7012345", screen);
                // The three results must be listed in this order: Full blood count, then Urea and
                // electrolytes, then Chest X-ray.
                Assert.True(screen.IndexOf("Full blood count") < screen.IndexOf("Urea and electrolytes") && screen.IndexOf("Urea and electrolytes") < screen.IndexOf("Chest X-ray"), screen);
                // Histopathology is not in this list; it shows up only under Results Placed By Me
                // further down.
                Assert.DoesNotContain("Histopathology", screen);
                Input(device, "tap Full blood count", "Test Result H***001, 5001");
                Input(device, "back", "3 Tests.");

                Input(device, "tap Results In My Name", "Results Placed By Me");
                screen = Input(device, "tap Results Placed By Me", "Dr Alice Jones");
                Shows(device, "Histopathology");
                // The screen is read again after Shows, since Urea and electrolytes must be gone
                // from the Placed By Me list.
                Assert.DoesNotContain("Urea and electrolytes", device.Screen());
                Input(device, "tap Histopathology", "PDF Test Result Page");
                Input(device, "tap ViewPDF", "Histopathology report - page 1");
            });
        }

        [Fact]
        public void SigningOffAskedForThePinRecordsItAndTheListRefreshes()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                Input(device, "tap Results", "3 Tests.");
                Input(device, "tap Urea and electrolytes", "Button SignOff: Sign Off");
                Input(device, "tap SignOff", "CheckBox NoActionNeeded: off");
                // This waits until the single picker in the top popup holds 4 actions. Single
                // throws if the popup has no picker or more than one.
                Assert.True(device.WaitFor(() => Looper.MainLooper.Send(() => All(device.Popups.Last()).OfType<Picker>().Single().Items.Count == 4)));
                device.Input("tap ActionNeeded");
                device.Input("type ActionPicker Repeat the test");
                // Adding the chosen action copies its text into the editor and switches
                // ActionNeeded on.
                var screen = Input(device, "tap Add", "Editor AdditionalInformation: Repeat the test");
                Assert.Contains("CheckBox ActionNeeded: on", screen);

                Input(device, "tap Confirm", "Please enter your PIN");
                device.Input("type PinEntry 111111");
                // A wrong PIN must fail; its OK goes back to the sign-off popup, and the PIN is
                // then asked for again.
                Input(device, "tap OK", "Authentication Failed");
                Input(device, "tap OK", "SignOffPopupPage");
                Input(device, "tap Confirm", "Please enter your PIN");
                device.Input("type PinEntry 123456");
                screen = Input(device, "tap OK", "Test Report signed off successfully");
                // A correct PIN closes the sign-off popup before the success message is shown.
                Assert.DoesNotContain("SignOffPopupPage", screen);
                device.Input("tap OK");
                // Going back shows the refreshed list: one test fewer, and the signed-off result
                // no longer in it.
                screen = Input(device, "back", "2 Tests.");
                Assert.DoesNotContain("Urea and electrolytes", screen);
            });
        }

        [Fact]
        public void AResultNamingTheResultDifferentlyShowsAMismatchAndItsFields()
        {
            Run(device =>
            {
                AppProcess.SignIn(device);
                OpenTests(device, "9434765870");
                // Each mismatch control gives its row's label, its match as a fraction with two
                // decimals, and the name of its icon colour. For example 0.76 is shown in yellow,
                // while 1.00 is shown in green.
                var colours = Looper.MainLooper.Send(() => All(device.Page).OfType<MismatchIDControl>()
                    .Select(c => ((Models.Tests.RequestResultItem)c.BindingContext).Label + " " + c.PercentageMatch.ToString("0.00") + " " + Colour(((Utility.SVG)c.Content).Colour)).ToList());
                Assert.Equal(new[] { "MRI pelvis 1.00 GALLALIAGreen", "Chlamydia screen 1.00 GALLALIAGreen", "Full blood count 0.76 GALLALIAYellow" }, colours);

                // The control is tapped by its percentage text; the popup lists each field's two
                // values one after the other.
                var screen = Input(device, "tap 76%", "MismatchPopupPage");
                Assert.Contains("Label PercentageMatch: Match: 76 %", screen);
                Assert.Contains("Label: ffion\n  Label: fion\n", screen);
                Assert.Contains("Label: 21/01/1990\n  Label: 01-Dec-1990\n", screen);
                Assert.Contains("Label: 45 Cathedral Road\n  Label: 8 Pontcanna Street\n", screen);
            });
        }

        /// <summary>
        /// Finds the resource key of a colour by comparing it against each named app resource in
        /// turn. First throws if none of the four matches.
        /// </summary>
        static string Colour(Color colour) => new[] { "GALLALIAGreen", "GALLALIAYellow", "GALLALIAOrange", "GALLALIARed" }.First(key => (Color)Application.Current.Resources[key] == colour);

        // Every element under one, with the rows of its lists.
        static System.Collections.Generic.IEnumerable<Element> All(Element element)
        {
            yield return element;
            // A list view's rows come from its templated items, a view cell's child is its view,
            // and any other element gives its logical children.
            var children = element is ListView list ? list.TemplatedItems.Cast<Element>()
                : element is ViewCell cell ? new Element[] { cell.View } : ((IElementController)element).LogicalChildren;
            // ToList takes a copy of the children before the walk goes down into each of them.
            foreach (var child in children.ToList())
                foreach (var e in All(child))
                    yield return e;
        }
    }
}
