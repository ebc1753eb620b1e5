/*
 * Checks the local user by fingerprint when the device supports it and the stored settings enable
 * it. Otherwise it checks a PIN prompt against the PIN held in secure storage. A failed
 * fingerprint attempt also falls back to the PIN prompt.
 */
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using System.Threading.Tasks;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Constants;
using Xamarin.Essentials;

namespace CalveTix.GALLALIA.Helpers
{
    public static class AuthenticationHelper
    {
        public static async Task<bool> AuthenticateLocally()
        {
            return await FingerprintAvailableAsync() ? await CheckFingerprint() : await CheckPIN();
        }

        public static async Task<bool> CheckPIN()
        { 
            string enteredPIN = await PopupHelper.PromptAsync("Please enter your PIN", "Enter PIN", "OK", "Cancel", "PIN", isPassword: true, entryMaxLength: 6);

            // A null entry counts as failure, and secure storage is not read.
            if (enteredPIN != null)
            {
                string storedPIN = await SecureStorage.GetAsync(SecureStorageConstants.PIN);

                return enteredPIN == storedPIN;
            }

            return false;
        }

        private static async Task<bool> CheckFingerprint()
        {
            // This flag is raised before the sensor prompt and is not cleared in this method.
            App.CheckingFingerprint = true;
            FingerprintAuthenticationResult result = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration("Fingerprint", "Touch sensor to Authenticate."));

            // A failed scan falls back to the PIN prompt. The result is true only when the
            // fingerprint or the PIN succeeds.
            return result.Authenticated ? result.Authenticated : await CheckPIN();
        }

        private static async Task<bool> FingerprintAvailableAsync()
        {
            // Blocks on the database task through Result. If no settings are stored, a new
            // LocalSettings instance supplies the defaults.
            LocalSettings settings = App.PhoneDatabase.GetSingletonAsync<LocalSettings>().Result ?? new LocalSettings();

            if (CrossFingerprint.Current != null)
            {
                // Both device availability and the stored FingerprintEnabled setting must be true.
                return await CrossFingerprint.Current.IsAvailableAsync() && settings.FingerprintEnabled;
            }

            ErrorLogHelper.LogAndSend(new System.Exception("Fingerprint Error: CrossFingerprint.Current is NULL | Page: AuthenticationHelper.cs"));
            return false;
        }
    }
}
