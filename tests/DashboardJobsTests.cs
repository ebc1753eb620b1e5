using System;
using System.IO;
using System.Linq;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Host;
using Xunit;
using static CalveTix.Tests.AppProcess;

namespace CalveTix.Tests
{
    /// <summary>
    /// Dashboard counts, switch organisation, message of the day and user alert, diagnostics:
    /// the app started as MainActivity starts it, against the stand-in server.
    /// </summary>
    public class DashboardJobsTests : IDisposable
    {
        /// <summary>
        /// Null until Install runs; the helper-only tests leave it null, hence the null-conditional
        /// Stop in Dispose.
        /// </summary>
        Server.Server server;

        // The settings are the process's: they are left as they were found, for the tests that start the app outside a domain.
        readonly string[] settings = { "CALVETIX_SERVICE_URL", "CALVETIX_DATA", "CALVETIX_SIGNIN_ACCOUNT" };
        /// <summary>
        /// The values the settings had before Install, in the order of settings; while null,
        /// Dispose restores nothing.
        /// </summary>
        string[] found;

        /// <summary>
        /// xUnit builds one instance per test and disposes it afterwards, so each test's server
        /// stops and its settings are restored before the next test; a null found value clears that
        /// variable.
        /// </summary>
        public void Dispose()
        {
            server?.Stop();
            for (var i = 0; found != null && i < settings.Length; i++)
                Environment.SetEnvironmentVariable(settings[i], found[i]);
        }

        // The stand-in server on the usual seed with the changes given (text, then what replaces it), and a fresh install of the account.
        void Install(string account, params string[] seedChanges)
        {
            // Null makes StartServer use the usual seed.
            string seed = null;
            if (seedChanges.Length > 0)
            {
                var text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
                // Changes come in pairs, text then replacement, so the count must be even; Replace
                // changes every occurrence of the text, not just the first.
                for (var i = 0; i < seedChanges.Length; i += 2)
                {
                    // Fails the test when a change no longer matches the seed, where Replace alone
                    // would change nothing without a sign.
                    Assert.Contains(seedChanges[i], text);
                    text = text.Replace(seedChanges[i], seedChanges[i + 1]);
                }
                File.WriteAllText(seed = Path.GetTempFileName(), text);
            }
            // Read before StartServer and NewInstall overwrite CALVETIX_SERVICE_URL, CALVETIX_DATA
            // and CALVETIX_SIGNIN_ACCOUNT, so the outside values can be put back.
            found = settings.Select(Environment.GetEnvironmentVariable).ToArray();
            server = AppProcess.StartServer(seed);
            AppProcess.NewInstall(account);
        }

        /// <summary>
        /// Waits for exactly one popup fewer than before the tap, so two stacked popups take two
        /// calls (2 to 1, then 1 to 0); a tap that closes none fails.
        /// </summary>
        static void ClosePopup(AndroidDevice device, string button = "OK")
        {
            var open = device.Popups.Count;
            device.Input("tap " + button);
            Assert.True(device.WaitFor(() => device.Popups.Count == open - 1), device.Screen());
        }

        [Fact]
        public void DashboardTilesShowTheSignedInUsersCountsAndOpenTheirLists()
        {
            Install("alice.jones@calvetix.example");
            AppProcess.Run(device =>
            {
                // readAlert false leaves the user alert open over the dashboard while the counts
                // are read; ClosePopup below closes it.
                AppProcess.SignIn(device, readAlert: false);
                // Checked as one block, so each number must sit straight after its own label, in
                // this order.
                Shows(device, "ReferralsCount: 3\n  Label: Documents Awaiting Sign Off\n  Label DocumentsCount: 1\n  Label: Results Awaiting Sign Off\n  Label ResultsAwaitingCount: 3\n"
                    + "  Label: Results In My Name\n  Label ResultsInMyNameCount: 3\n  Label: Results Placed By Me\n  Label ResultsPlacedByMeCount: 3\n"
                    + "  Label: Watch List Patients\n  Label WatchListPatientsCount: 2\n  Label: Watch List New Results\n  Label WatchListResultsCount: 3\n"
                    + "  Label: Watch List Overdue To Dos\n  Label WatchListOverdueCount: 1\n");
                Shows(device, "NotificationLabel: 3");
                ClosePopup(device);

                Input(device, "tap ResultsInMyNameCount", "PageNameLabel: Unsigned Result List");
                Shows(device, "GMC: 7012345");
                Shows(device, "Urea and electrolytes");

                // The expected count is the dashboard's, so the wait ends only once the dashboard
                // is back.
                Input(device, "tap HomeButtonLogo", "WatchListPatientsCount: 2");
                Input(device, "tap WatchListPatientsCount", "PageNameLabel: Watch List");
                Shows(device, "PARRY, Dafydd");
                // Contains without waiting: once the first name is shown the list has loaded.
                Assert.Contains("MORGAN, Gareth", device.Screen());
            });
        }

        [Fact]
        public void SwitchingOrganisationMovesTheDashboardAndListsToTheOtherBoard()
        {
            Install("alice.jones@calvetix.example");
            AppProcess.Run(device =>
            {
                // The default reads the user alert, so no popup is left when the organisation
                // popup opens.
                AppProcess.SignIn(device);

                Input(device, "tap OrganisationLabel", "Label: Taf Valley University Health Board\n  Label: 3\n  Label: Gwynant Health Board\n  Label: 1\n");
                Input(device, "tap Gwynant Health Board", "OrganisationLabel: Gwynant Health Board");
                Shows(device, "ReferralsCount: 1\n");
                Shows(device, "WatchListPatientsCount: 1\n");
                Shows(device, "ResultsInMyNameCount: 0\n");
                // Checks that the choice is stored in the phone database, not only shown: the
                // single User row's authority becomes the new board's.
                Assert.True(device.WaitFor(() => App.PhoneDatabase.GetItemsAsync<Models.PhoneDatabase.User>().Result.Single().CurrentIssuingAuthority == 131));

                device.Input("tap SideMenuButton");
                Input(device, "tap SideMenuSettings", "PageNameLabel: Settings");
                Input(device, "tap Hospital", "Label: Ysbyty Gwynant");
                Assert.DoesNotContain("Taf Valley University Hospital", device.Screen());
                // Leaves the hospital list for the settings page before the organisation is
                // changed back.
                device.Input("back");

                Input(device, "tap Organisation", "popup ChangeOrganisationPopupPage");
                Input(device, "tap Taf Valley University Health Board", "Label: Taf Valley University Health Board\n  Label: Filters\n  Label: Hospital\n  Label: Taf Valley University Hospital");
                // Switching back also updates App.User in memory and closes the popup.
                Assert.True(device.WaitFor(() => App.User.CurrentIssuingAuthority == 126 && device.Popups.Count == 0), device.Screen());
            });
        }

        [Fact]
        public void EnteringTheShellShowsTheUserAlertAndTheMessageOfTheDay()
        {
            Install("alice.jones@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device, readAlert: false);
                Shows(device, "popup AlertPopupPage \"\"\n  Label: The patient list service will be unavailable on Sunday 20 December from 06:00 to 08:00.\n  Button: OK");
                ClosePopup(device);

                Shows(device, "MessageOfTheDayTitle: Winter pressures");
                Input(device, "tap MessageOfTheDayTitle", "Label: Winter pressures\n  Label: Please check the watch list for delayed discharges before 10:00.\n  Button: Close");
                ClosePopup(device, "Close");
            });
        }

        [Fact]
        public void LoginScreensShowTheEnvironmentAndVersionAndListsTheirLoadTime()
        {
            // The match takes in the closing tags, so only the RequiredUpdate just before the end
            // of Versions is set to true.
            Install("alice.jones@calvetix.example", "<RequiredUpdate>false</RequiredUpdate>\n    </VersionCheck>\n  </Versions>", "<RequiredUpdate>true</RequiredUpdate>\n    </VersionCheck>\n  </Versions>");
            AppProcess.Run(device =>
            {
                Shows(device, "VersionLabel: Version: 1.0");
                // The environment popup shows the service URL that StartServer set.
                Input(device, "tap VersionLabel", "Label: Environment\n  Label: " + Environment.GetEnvironmentVariable("CALVETIX_SERVICE_URL") + "\n  Button: OK");
                ClosePopup(device);

                AppProcess.SignIn(device, readAlert: false);
                Shows(device, "Label: New Version available, please update!");
                ClosePopup(device);
                ClosePopup(device);

                Input(device, "tap ResultsPlacedByMeCount", "Label: 3 Tests.");
                Input(device, "tap PageTimerInfo", "popup AlertPopupPage \"\"\n  Label: Page Timer\n  Label: This page took ");
                // Accepts a whole or decimal number and second or seconds, such as "0.02 seconds"
                // or "1 second".
                Assert.Matches(@"This page took \d+(\.\d+)? seconds? to load\.", device.Screen());
            });
        }
    
        [Fact]
        public void DocumentsThatCannotBeRetrievedAreReportedAndCountedAsNone()
        {
            // Adds a DocumentIndexUnavailable entry naming 126 after the documents, so the
            // document lookup fails while the other counts still load.
            Install("alice.jones@calvetix.example", "</Documents>", "</Documents>\n  <DocumentIndexUnavailable><int>126</int></DocumentIndexUnavailable>");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device, readAlert: false);
                Shows(device, "Label: Document Error\n  Label: Unable to Retrieve Document Information.\n  Button: OK");
                Assert.Contains("DocumentsCount: 0\n", device.Screen());
                // The results count still loads: a document error stops only the documents count.
                Shows(device, "ResultsInMyNameCount: 3\n");
            });
        }

        [Fact]
        public void AUserWithOneBoardAndNoGmcHasNoOrganisationToChooseAndNoDocumentsInTheirName()
        {
            Install("bethan.williams@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device, readAlert: false);
                Shows(device, "ResultsInMyNameCount: 0\n");
                Assert.Contains("DocumentsCount: 0\n", device.Screen());
                Assert.Contains("ReferralsCount: 0\n", device.Screen());
                ClosePopup(device);

                // With one board the tap opens nothing, so the plain Input is used, with no text
                // to wait for.
                device.Input("tap OrganisationLabel");
                Assert.Empty(device.Popups);
                Assert.Contains("OrganisationLabel: Taf Valley University Health Board", device.Screen());
            });
        }

        [Fact]
        public void ChoosingTheOrganisationInUseClosesThePopupAndKeepsIt()
        {
            Install("alice.jones@calvetix.example");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device);

                // Waits for the popup's list before tapping the board already in use.
                Input(device, "tap OrganisationLabel", "Label: Gwynant Health Board\n  Label: 1\n");
                device.Input("tap Taf Valley University Health Board");
                Assert.True(device.WaitFor(() => device.Popups.Count == 0), device.Screen());
                Assert.Equal(126, App.User.CurrentIssuingAuthority);
                Assert.Contains("WatchListPatientsCount: 2\n", device.Screen());
            });
        }

        [Fact]
        public void WithNoMessageForTodayAndNoAlertTheShellShowsNeither()
        {
            // The first pair gives the message of the day an end date; the second leaves the user
            // alert as a single space, which must count as no alert.
            Install("alice.jones@calvetix.example",
                "<StartDate>2026-01-01T00:00:00</StartDate>", "<StartDate>2026-01-01T00:00:00</StartDate>\n    <EndDate>2026-02-01T00:00:00</EndDate>",
                "<UserAlert>The patient list service will be unavailable on Sunday 20 December from 06:00 to 08:00.</UserAlert>", "<UserAlert> </UserAlert>");
            AppProcess.Run(device =>
            {
                AppProcess.SignIn(device, readAlert: false);
                // Lets pending work finish, so the absence of popups is not checked too early.
                device.Settle();
                Assert.Empty(device.Popups);
                Assert.DoesNotContain("MessageOfTheDayTitle", device.Screen());
            });
        }

        /// <summary>
        /// Rows trace the rule: 2.2.0 and 2.2-beta are newer than 1.0; an equal, older or empty
        /// latest version asks for nothing.
        /// </summary>
        [Theory]
        [InlineData("2.2.0", "1.0", true)]
        [InlineData("1.0", "1.0", false)]
        [InlineData("0.9.5", "1.0", false)]
        [InlineData("", "1.0", false)]
        [InlineData("2.2-beta", "1.0", true)]
        public void AnUpdateIsAskedForOnlyWhenTheLatestVersionIsNewer(string latest, string installed, bool newer)
        {
            Assert.Equal(newer, VersionCheckHelper.IsNewer(latest, installed));
        }

        [Fact]
        public void LoadTimesAreGivenInSecondsToTwoPlaces()
        {
            // 0.0249 seconds gives 0.02; exactly 1 takes the singular and 0.02 the plural.
            Assert.Equal(0.02, AsyncHelper.ConvertPageTimer(0.0249));
            Assert.Equal("second", GrammarHelper.PluralCheckTimer("second", 1));
            Assert.Equal("seconds", GrammarHelper.PluralCheckTimer("second", 0.02));
        }
    }
}
