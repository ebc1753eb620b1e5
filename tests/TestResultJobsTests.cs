using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.OS;
using CalveTix.Droid;
using CalveTix.GALLALIA.CustomControls;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace CalveTix.Tests
{
    // J18-J23, J39: a patient's tests, acknowledging, results, requests, unsigned results, sign-off, identity mismatch.
    public class TestResultJobsTests : IDisposable
    {
        readonly Server.Server server = new Server.Server();

        public TestResultJobsTests()
        {
            server.Start();
            DeviceDisplay.SetMainDisplayInfo(new DisplayInfo(1080, 1920, 2.625, DisplayOrientation.Portrait));
        }

        public void Dispose() => server.Stop();

        // Signed in as the account given, with PIN 123456, on the dashboard.
        AndroidDevice SignIn(string account = "alice.jones@calvetix.example")
        {
            Environment.SetEnvironmentVariable("CALVETIX_SERVICE_URL", $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx");
            Environment.SetEnvironmentVariable("CALVETIX_DATA", Path.Combine(Path.GetTempPath(), "calvetix-" + Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("CALVETIX_SIGNIN_ACCOUNT", account);
            var device = AndroidDevice.Start(() => new MainActivity());
            Do(device, "tap LoginButton", "PinReEntry");
            device.Input("type PinEntry 123456");
            device.Input("type PinReEntry 123456");
            Do(device, "tap Save", "ReferralsCount");
            while (device.Popups.Count > 0)
                device.Input("back");
            return device;
        }

        // Runs an input line, then waits until the screen shows the text.
        static string Do(AndroidDevice device, string input, string shows)
        {
            device.Input(input);
            var deadline = DateTime.UtcNow.AddSeconds(30);
            string screen;
            while (!(screen = device.Screen()).Contains(shows) && DateTime.UtcNow < deadline)
                Thread.Sleep(100);
            Assert.True(screen.Contains(shows), screen);
            return screen;
        }

        static string OpenTests(AndroidDevice device, string nhsNumber)
        {
            Do(device, "type NHSNumberToolbarEntry " + nhsNumber, "ControlLabel: TESTS");
            return Do(device, "tap Tests", "Patient Tests");
        }

        static int Count(string text, string part) => text.Split(new[] { part }, StringSplitOptions.None).Length - 1;

        [Fact]
        public void J18_TestsListShowsFlagsAndCountsAndTheFilterNarrowsAndSorts()
        {
            var device = SignIn();
            var screen = OpenTests(device, "9434765870");
            Assert.Contains("DisplayCount: 3 results.", screen);
            Assert.Equal(3, Count(screen, "Label: New\n"));
            Assert.Contains("Significant Finding", screen);
            var sensitive = Looper.MainLooper.Send(() => ((TestsPageViewModel)device.Page.BindingContext).TestList.Where(t => t.IsSensitive).Select(t => t.Label).ToList());
            Assert.Equal(new[] { "Chlamydia screen" }, sensitive);

            Do(device, "tap Filter", "Select Departments");
            Do(device, "tap Sort By", "Department");
            Do(device, "tap Tests", "Submit Filter");
            Do(device, "tap Select Departments", "Microbiology");
            device.Input("tap RAD");
            device.Input("tap Haematology");
            Do(device, "tap BackArrow", "2 Selected");
            screen = Do(device, "tap Submit Filter", "2 Results.");
            Assert.Contains("Filter (2)", screen);
            Assert.DoesNotContain("Chlamydia screen", screen);
            Assert.True(screen.IndexOf("Full blood count") < screen.IndexOf("MRI pelvis"), screen);
        }
    }
}
