using System;
using System.IO;
using System.Linq;
using Android.OS;
using CalveTix.Droid;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using Xunit;

// The app is one per process (Application.Current, the main thread), so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalveTix.Tests
{
    public class StartTests : IDisposable
    {
        readonly Server.Server server = new Server.Server();

        public StartTests()
        {
            server.Start();
        }

        public void Dispose() => server.Stop();

        // Started as the host example starts it, on a fresh install (an empty data folder),
        // against the stand-in server.
        AndroidDevice Start()
        {
            Environment.SetEnvironmentVariable("CALVETIX_SERVICE_URL", $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx");
            Environment.SetEnvironmentVariable("CALVETIX_DATA", Path.Combine(Path.GetTempPath(), "calvetix-" + Guid.NewGuid().ToString("N")));
            return AndroidDevice.Start(() => new MainActivity());
        }

        [Fact]
        public void WithNoStoredSessionTheAppShowsTheLoginPage()
        {
            var device = Start();

            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
        }

        [Fact]
        public void BackWithAPopupOpenClosesThePopup()
        {
            var device = Start();
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
            Looper.MainLooper.Send(() => { PopupHelper.AlertAsync("Check the patient's NHS number.", "Find patient"); });
            Assert.True(device.WaitFor(() => device.Popups.Count == 1), device.Screen());

            device.Input("back");

            Assert.Empty(device.Popups);
            Assert.Equal("LoginPage", device.Page.GetType().Name);
            Assert.False(device.Activity.IsFinishing);
        }
    }
}
