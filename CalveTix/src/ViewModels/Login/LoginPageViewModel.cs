/*
 * Drives the sign-in page. After a connectivity check it clears the device and calls the
 * authorisation service. From the result it fills App.Authorisation and App.User, replaces the
 * stored health boards, registers for notifications and opens the PIN popup. Authorisation and
 * user are saved to the phone database only when that popup reports success and a PIN exists in
 * secure storage.
 */
using System;
using System.Linq;
using System.Windows.Input;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;
using CalveTix.Views.Login;

namespace CalveTix.ViewModels.Login
{
    public class LoginPageViewModel : AuthenticationViewModel
    {
        private bool _loadingSpinnerVisible;

        public bool LoadingSpinnerVisible
        {
            get => _loadingSpinnerVisible;
            set => SetProperty(ref _loadingSpinnerVisible, value);
        }

        public ICommand RegisterCommand => new Command(() => Application.Current.MainPage.Navigation.PushModalAsync(new RegisterPage()));

        public ICommand LoginCommand => new Command(Login);
        public ICommand LoginQuickCommand => new Command(QuickLogin);
        public ICommand UITestLoginCommand => new Command(UITestLogin);

        /// <summary>
        /// The device is cleared before authorising, so every return after that point leaves it
        /// cleared. The early returns for a null result, error detail or no health boards all come
        /// before App.Authorisation and App.User change.
        /// </summary>
        private async void Login()
        {
            // Check for connectivity
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupHelper.AlertAsync(ExpressionErrorConstants.ConnectionError, ExpressionErrorConstants.ConnectionErrorHeader);
                return;
            }

            LoginHelper.ClearDevice();

            // The spinner covers only the authorisation call; it is hidden again before any result
            // is inspected.
            LoadingSpinnerVisible = true;
            var authorisationResult = await LoginHelper.AuthoriseUser();
            LoadingSpinnerVisible = false;

            if (authorisationResult == null)
            {
                return;
            }

            if (authorisationResult.ErrorDetail != null)
            {
                // The popup heading is the error heading followed by the error code in
                // parentheses, with the error body as the message.
                await PopupHelper.AlertAsync(authorisationResult.ErrorDetail.ErrorBody, authorisationResult.ErrorDetail.ErrorHeading + " (" + authorisationResult.ErrorDetail.ErrorCode + ")");
                return;
            }

            if (!authorisationResult.HealthBoards.Any())
            {
                return;
            }

            App.Authorisation.AuthorisationId = authorisationResult.AuthorisationID;
            App.Authorisation.Date = authorisationResult.Date;
            App.User = authorisationResult.User;

            // SELECT FIRST HEALTH BOARD AS CURRENT HEALTH BOARD
            App.User.CurrentIssuingAuthority = authorisationResult.HealthBoards.First().IssuingAuthority;

            // Old boards are deleted first, so the table holds only the boards returned by this
            // authorisation.
            await App.PhoneDatabase.DeleteAllAsync<HealthBoard>();

            foreach (var healthBoard in authorisationResult.HealthBoards)
            {
                await App.PhoneDatabase.SaveItemAsync(healthBoard);
            }

            // REGISTER FOR NOTIFICATIONS
            App.OSHelper.RegisterForRemoteNotifications();

            // SECURE ACCOUNT WITH PIN
            SecureAccountWithPIN();
        }

        private void QuickLogin()
        {
        }

        private void UITestLogin()
        {
            Application.Current.MainPage.DisplayAlert("Test", "Display OK", "OK");
        }

        private void SecureAccountWithPIN()
        {
            // ProcessLoginPinCheck becomes the popup's unlock handler, so the rest of login
            // continues only after the PIN has been saved.
            LoginPINCheckPopupPageViewModel viewModel = new LoginPINCheckPopupPageViewModel(ProcessLoginPinCheck);
            PopupHelper.GeneralPopUp(new LoginPINCheckPopupPage(viewModel));
        }

        /// <summary>
        /// Nothing is persisted when the popup reports failure or when no PIN is found in secure
        /// storage. In that case App.Authorisation and App.User stay only in memory.
        /// </summary>
        private async void ProcessLoginPinCheck(object sender, GALLALIA.EventArguments.GeneralEventArgs e)
        {
            if (!e.IsSuccessful)
            {
                return;
            }

            if (await SecureStorage.GetAsync(SecureStorageConstants.PIN) == null)
            {
                return;
            }

            LoadingSpinnerVisible = true;
            await App.PhoneDatabase.SaveItemAsync(App.Authorisation);
            await App.PhoneDatabase.SaveItemAsync(App.User);

            LoginHelper.SetUserLoggedIn(false);

            App.OSHelper.HideKeyboard();
            LoadingSpinnerVisible = false;
        }
    }
}
