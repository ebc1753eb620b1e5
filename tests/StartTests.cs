using System;
using Android.OS;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using Xunit;

// The app is one per process (Application.Current, the main thread), so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalveTix.Tests
{
    public class StartTests : IDisposable
    {
        readonly Server.Server server = AppProcess.StartServer();

        public void Dispose() => server.Stop();

        // Started as the host example starts it, on a fresh install (an empty data folder),
        // against the stand-in server.
        static void Run(Action<AndroidDevice> body)
        {
            AppProcess.NewInstall();
            AppProcess.Run(body);
        }

        [Fact]
        public void WithNoStoredSessionTheAppShowsTheLoginPage()
        {
            Run(device => Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen()));
        }

        [Fact]
        public void BackWithAPopupOpenClosesThePopup()
        {
            Run(device =>
            {
                Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
                Looper.MainLooper.Send(() => { PopupHelper.AlertAsync("Check the patient's NHS number.", "Find patient"); });
                Assert.True(device.WaitFor(() => device.Popups.Count == 1), device.Screen());

                device.Input("back");

                Assert.Empty(device.Popups);
                Assert.Equal("LoginPage", device.Page.GetType().Name);
                Assert.False(device.Activity.IsFinishing);
            });
        }
    }
}
