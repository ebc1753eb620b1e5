/*
 * Unlocks a returning session by PIN or biometrics. The constructor decides whether biometrics may
 * be offered and picks the button label. Six characters typed into PINText are compared with the
 * PIN in secure storage. A match, or a successful biometric result, leads to LogUserIn. LogUserIn
 * validates the stored authorisation with the service, then either restores the session and closes
 * all modals or logs the user out.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using Xamarin.Forms;
using Xamarin.Essentials;
using Plugin.Fingerprint;
using System;
using CalveTix.ViewModels.Shared;
using Plugin.Fingerprint.Abstractions;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;
using CalveTix.Views.Login;

namespace CalveTix.ViewModels.Login
{
    public class UnlockPageViewModel : AuthenticationViewModel
    {
        /// <summary>
        /// Starts true and is cleared the first time a failed result has no error message. From
        /// then on, every failed result just disables biometrics.
        /// </summary>
        private bool _firstErrorShowing = true;

        private bool _loadingSpinnerVisible;
        public bool LoadingSpinnerVisible
        {
            get => _loadingSpinnerVisible;
            set => SetProperty(ref _loadingSpinnerVisible, value);
        }

        private string _pinText;
        public string PINText
        {
            get => _pinText;
            set
            {
                // The check runs on every change, so it fires as the user types. Clearing the text
                // after a wrong PIN re-enters PINTextChanged, but an empty string does not trigger
                // it.
                SetProperty(ref _pinText, value);
                PINTextChanged();
            }
        }

        private string _biometricLoginType;
        public string BiometricLoginType
        {
            get => _biometricLoginType;
            set => SetProperty(ref _biometricLoginType, value);
        }

        private bool _fingerprintAvailable;
        public bool FingerprintAvailable
        {
            get => _fingerprintAvailable;
            set => SetProperty(ref _fingerprintAvailable, value);
        }

        private bool _tooManyFailedLogins;
        public bool TooManyFailedLogins
        {
            get => _tooManyFailedLogins;
            set => SetProperty(ref _tooManyFailedLogins, value);
        }

        public UnlockPageViewModel() : base()
        {
            // Availability is set before PopulateBiometricButtonText runs, because that method
            // reads FingerprintAvailable to choose the label.
            FingerprintAvailable = FingerprintAvailableAsync().Result;
            PopulateBiometricButtonText();
        }

        private async void PopulateBiometricButtonText()
        {

            // The Android heading is the default and stays when biometrics are unavailable or the
            // platform is not iOS. On iOS, the reported authentication type picks the fingerprint
            // or face heading.
            BiometricLoginType = ReferenceDataConstants.AndroidFingerprintFaceHeading;

            if (!FingerprintAvailable || DeviceInfo.Platform.ToString() != "iOS")
            {
                return;
            }

            AuthenticationType authenticationType = await CrossFingerprint.Current.GetAuthenticationTypeAsync();

            BiometricLoginType = (authenticationType == AuthenticationType.Fingerprint) ? ReferenceDataConstants.iOSFingerprintHeading : ReferenceDataConstants.iOSFaceHeading;
        }

        public ICommand FingerprintClickCommand => new Command(CheckFingerprint);

        public async void CheckFingerprint()
        {
            // The prompt appears only when the stored LocalSettings enables fingerprint; if no
            // settings row exists, a new LocalSettings instance decides.
            if ((App.PhoneDatabase.GetSingletonAsync<LocalSettings>().Result ?? new LocalSettings()).FingerprintEnabled)
            {
                App.CheckingFingerprint = true;

                await App.ServiceManager;

                Task<FingerprintAuthenticationResult> TaskRun = CrossFingerprint.Current.AuthenticateAsync(
                    new AuthenticationRequestConfiguration("Fingerprint", "Touch sensor for login."), default);

                // The result is read from App.OSHelper.MyResults.SingleResult, not from the task.
                // It is handled on the main thread because SetResultAsync changes bound properties
                // and shows alerts.
                await App.OSHelper.GenericAsyncSingle(TaskRun).ContinueWith(ta =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var result = (FingerprintAuthenticationResult)App.OSHelper.MyResults.SingleResult;

                        await SetResultAsync(result);
                    });
                });
            }
        }

        private static async Task<bool> FingerprintAvailableAsync()
        {
            // Biometrics count as available only when the plugin reports the device capable and
            // the stored setting is enabled. A null plugin instance is logged and treated as
            // unavailable.
            LocalSettings localSettings = App.PhoneDatabase.GetSingletonAsync<LocalSettings>().Result ?? new LocalSettings();

            if (CrossFingerprint.Current != null)
            {
                return (await CrossFingerprint.Current.IsAvailableAsync(false) && localSettings.FingerprintEnabled);
            }

            ErrorLogHelper.LogAndSend(new Exception($"Fingerprint Error: CrossFingerprint.Current is NULL | Page: {nameof(UnlockPage)}.cs"));

            return false;
        }

        private async Task SetResultAsync(FingerprintAuthenticationResult result)
        {
            if (!result.Authenticated)
            {
                if (result.ErrorMessage != null && _firstErrorShowing == true)
                {
                    // A fallback message silently disables biometrics, and any message containing
                    // "cancel" (for example "User canceled") keeps the button. Any other message
                    // shows an alert and disables biometrics.
                    switch (result.ErrorMessage)
                    {
                        case "Fallback authentication mechanism selected.":
                            FingerprintAvailable = false;
                            break;
                        default:
                            if (result.ErrorMessage.ToLower().Contains("cancel"))
                            {
                                // Stay on page, let PIN be used
                                FingerprintAvailable = true;
                            }
                            else
                            {
                                await PopupHelper.AlertAsync("Biometric Login failed, please Login using PIN");
                                FingerprintAvailable = false;
                            }
                            break;
                    }
                }
                else
                {
                    _firstErrorShowing = false;
                    FingerprintAvailable = false;
                }

                // CheckingFingerprint is reset after a failure only on Android; on other platforms
                // the flag set in CheckFingerprint stays true here.
                if (Device.RuntimePlatform == "Android")
                {
                    App.CheckingFingerprint = false;
                }
            }
            else
            {
                await LogUserIn();
            }
        }

        private async Task ConfirmPIN()
        {
            // A wrong PIN clears the entry and shows an alert; a correct one hides the keyboard
            // and continues to LogUserIn.
            if (await Xamarin.Essentials.SecureStorage.GetAsync(SecureStorageConstants.PIN) == PINText)
            {
                App.OSHelper.HideKeyboard();
                await LogUserIn();
            }
            else
            {
                PINText = string.Empty;
                await PopupHelper.AlertAsync("The PIN you entered was incorrect, please try again.", "Incorrect PIN");
            }
        }

        private async void PINTextChanged()
        {
            // Only a length of exactly six triggers the check, matching the six-character rule
            // used when the PIN was set.
            if (PINText.Length == 6)
            {
                await ConfirmPIN();
            }
        }

        private async Task LogUserIn()
        {
            var validAuth = false;

            try
            {
                LoadingSpinnerVisible = true;

                AsyncParameter<bool> asyncResult = new AsyncParameter<bool>
                {
                    TaskCount = 1,
                    GuildParameter = App.Authorisation.AuthorisationId
                };

                // The service validates the stored authorisation id. The bool is then taken from
                // App.OSHelper.MyResults.SingleResult after GenericAsyncSingle completes and
                // copied into validAuth for the branch below.
                Task<bool> TaskRun = (await App.ServiceManager).ValidateAuthorisationAsync(App.Authorisation.AuthorisationId);

                await App.OSHelper.GenericAsyncSingle(TaskRun).ContinueWith(sa =>
                {
                    validAuth = (bool)App.OSHelper.MyResults.SingleResult;
                    return validAuth;
                });                
            }
            catch (Exception ex)
            {
                // Any exception shows and logs the error, clears the PIN entry and returns before
                // the branch. The finally block hides the spinner on both paths.
                ErrorHelper.DisplayAndLogError(ex);
                PINText = string.Empty;
                return;
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }

            // The steps run in order: version check, notification registration and token update,
            // session unlock, health-board sync, then closing the modals. OnAppearing is called on
            // the main page's view model last, after the modals are gone.
            if (validAuth)
            {
                AuthenticationViewModel.CheckVersionAsync();

                // REGISTER FOR NOTIFICATIONS
                App.OSHelper.RegisterForRemoteNotifications();

                await (await App.ServiceManager).UpdateNotificationTokenAsync();
               
                App.OSHelper.HideKeyboard();
                LoginHelper.UnlockSession();


                // Recheck Health Boards
                await IssuingAuthorityHelper.SynchroniseHealthBoards();

                await NavigationHelper.CloseAllModals();

                if (Application.Current.MainPage.BindingContext is GeneralViewModel viewModel)
                {
                    viewModel.OnAppearing();
                }

            }
            else
            {
                // An invalid authorisation is logged with its id. The user is then logged out with
                // the session-ended message, which also carries that id.
                ErrorLogHelper.Log(new Exception(string.Format("User Authorisation invalid - {0}", App.Authorisation.AuthorisationId)));
                LoginHelper.LogOut(string.Format("{0} - {1}", ExpressionErrorConstants.SessionEndedError, App.Authorisation.AuthorisationId), ExpressionErrorConstants.SessionEndedErrorHeading);
            }
        }
    }
}
