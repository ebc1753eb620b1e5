using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.OS;
using CalveTix.Droid;
using CalveTix.Host;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>
    /// The app keeps its state in statics for the life of its process (the phone database, the service client, the main
    /// thread), so each start runs in an application domain of its own, as each start on a device gets a process of its own.
    /// What a start reads from its settings (the service URL, the data folder, the account) is set before it, for the process.
    /// </summary>
    static class AppProcess
    {
        // The service client keeps the URL it was built with, so every test's server listens on the port the first one took.
        static int port;

        /// <summary>Starts a stand-in server (on the seed given, else the usual one) and points the app at it.</summary>
        public static Server.Server StartServer(string seedPath = null)
        {
            var server = new Server.Server(seedPath);
            server.Start(port);
            port = server.Port;
            Environment.SetEnvironmentVariable("CALVETIX_SERVICE_URL", $"http://127.0.0.1:{port}/MobileServices_2_2.asmx");
            return server;
        }

        /// <summary>A fresh install (an empty data folder) signed in as the account given.</summary>
        public static string NewInstall(string account = "alice.jones@calvetix.example")
        {
            var folder = Path.Combine(Path.GetTempPath(), "calvetix-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("CALVETIX_DATA", folder);
            Environment.SetEnvironmentVariable("CALVETIX_SIGNIN_ACCOUNT", account);
            return folder;
        }

        /// <summary>
        /// Starts the app in a process of its own and runs the body against it.
        /// The body captures nothing (it crosses into the process): what it needs comes from the settings; what the test
        /// does outside the app meanwhile (the server stopped or started) it asks for with OnHost.
        /// </summary>
        public static void Run(Action<AndroidDevice> body, Action onHost = null)
        {
            // The domain is left loaded when the body ends: mono crashes starting Forms in a later one once one is unloaded.
            var domain = AppDomain.CreateDomain("CalveTix-" + Guid.NewGuid().ToString("N"), null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("body", body);
            domain.SetData("host", new HostAction(onHost));
            domain.DoCallBack(RunBody);
            var failure = (string)domain.GetData("failure");
            if (failure != null)
                throw new Exception(failure);
        }

        /// <summary>From the body: runs the test's action outside the app.</summary>
        public static void OnHost() => ((HostAction)AppDomain.CurrentDomain.GetData("host")).Invoke();

        sealed class HostAction : MarshalByRefObject
        {
            readonly Action action;

            public HostAction(Action action) => this.action = action;

            public void Invoke() => action();
        }

        static void RunBody()
        {
            var domain = AppDomain.CurrentDomain;
            try
            {
                ((Action<AndroidDevice>)domain.GetData("body"))(AndroidDevice.Start(() => new MainActivity()));
            }
            catch (Exception ex)
            {
                domain.SetData("failure", ex.ToString());
            }
            // The process is stopped: its main thread runs nothing more (its timers would load later starts).
            Looper.MainLooper.Post(() => Thread.Sleep(Timeout.Infinite));
        }

        /// <summary>Waits until the screen shows every text given; the test fails if it does not within a minute.</summary>
        public static void Shows(AndroidDevice device, params string[] texts) =>
            Assert.True(device.WaitFor(() => texts.All(device.Screen().Contains), 60), $"The screen lacks '{string.Join("', '", texts)}':\n{device.Screen()}");

        /// <summary>Runs an input line, then waits until the screen shows every text given; the screen then.</summary>
        public static string Input(AndroidDevice device, string line, params string[] shows)
        {
            try { device.Input(line); } catch (Exception e) { throw new Exception($"'{line}' failed on:\n{device.Screen()}", e); }
            Shows(device, shows);
            return device.Screen();
        }

        /// <summary>Signs in from the login page and sets the PIN, up to the dashboard; its user alert (the seed's) is read unless told not to.</summary>
        public static void SignIn(AndroidDevice device, string pin = "123456", bool readAlert = true)
        {
            Assert.True(device.WaitFor(() => device.Page?.GetType().Name == "LoginPage"), device.Screen());
            device.Input("tap LoginButton");
            Assert.True(device.WaitFor(() => device.Popups.Count > 0 && device.Popups[0].GetType().Name == "LoginPINCheckPopupPage"), device.Screen());
            device.Input("type PinEntry " + pin);
            device.Input("type PinReEntry " + pin);
            device.Input("tap Save");
            Assert.True(device.WaitFor(() => device.Screen().Contains("PageNameLabel: Dashboard") && (device.Popups.Count > 0 || !readAlert)), device.Screen());
            if (readAlert)
                device.Input("tap OK");
        }
    }
}
