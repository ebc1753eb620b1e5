using System;
using System.Threading.Tasks;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class VersionCheckHelper
    {
        /// <summary>
        /// Asks the service for this platform's latest version and, when an update is required and
        /// the installed version is older, tells the user.
        /// </summary>
        public static async Task VersionCheck()
        {
            var os = Device.RuntimePlatform == Device.iOS ? OperatingSystemType.iOS : OperatingSystemType.Android;
            var versionCheck = await (await App.ServiceManager).GetVersionCheckAsync((int)os);

            if (versionCheck == null || !versionCheck.RequiredUpdate || !IsNewer(versionCheck.VersionNumber, App.OSHelper.GetVersion()))
                return;

            await PopupHelper.AlertAsync(ExpressionErrorConstants.NewVersionAvailableBody);
        }

        /// <summary>
        /// Version numbers are compared part by part; text that is not a version counts as newer
        /// when it differs.
        /// </summary>
        public static bool IsNewer(string latestVersion, string installedVersion)
        {
            if (string.IsNullOrWhiteSpace(latestVersion))
                return false;

            if (Version.TryParse(latestVersion, out var latest) && Version.TryParse(installedVersion, out var installed))
                return latest > installed;

            return latestVersion != installedVersion;
        }
    }
}
