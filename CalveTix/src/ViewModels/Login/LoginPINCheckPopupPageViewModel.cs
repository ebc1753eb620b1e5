/*
 * Collects a PIN entered twice in a popup. Once both entries are six-character integers and they
 * match, it closes the popup, stores the PIN in secure storage and reports success through the
 * unlock handler. It then starts the version check.
 */
using System;
using System.Windows.Input;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Login
{
    public class LoginPINCheckPopupPageViewModel : Shared.GeneralViewModel
    {
        /// <summary>
        /// The handler is kept and invoked with a success flag once the PIN is saved;
        /// LoginPageViewModel passes ProcessLoginPinCheck here.
        /// </summary>
        public LoginPINCheckPopupPageViewModel(EventHandler<GALLALIA.EventArguments.GeneralEventArgs> unLockHandler)
        {
            UnlockHander = unLockHandler;
        }

        public override string PageName => "Set Login PIN";

        public EventHandler<GALLALIA.EventArguments.GeneralEventArgs> UnlockHander;

        public ICommand SavePINCommand => new Command(SavePIN);

        private string _firstPIN;
        private string _secondPIN;

        public string FirstPIN
        {
            get => _firstPIN;
            set => SetProperty(ref _firstPIN, value);
        }

        public string SecondPIN
        {
            get => _secondPIN;
            set => SetProperty(ref _secondPIN, value);
        }

        private static bool IsValidPIN(string pin)
        {
            // Parsing runs first, so a null pin makes TryParse return false and the Length check
            // never runs; "123456" passes, "12345" fails on length.
            return int.TryParse(pin, out _) && pin.Length == 6;
        }

        public async void SavePIN()
        {
            if (!IsValidPIN(FirstPIN) || !IsValidPIN(SecondPIN))
            {
                await PopupHelper.AlertAsync("Invalid PIN. Please check your PIN", "Invalid PIN", "Close", true);
                return;
            }

            if (FirstPIN != SecondPIN)
            {
                await PopupHelper.AlertAsync("PIN does not match. Please Re-Enter your PIN", "Invalid PIN", "Close", true);
                return;
            }

            // The PIN is written before the handler is invoked because ProcessLoginPinCheck reads
            // it back from secure storage and stops if it finds nothing.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
            await SecureStorage.SetAsync(SecureStorageConstants.PIN, SecondPIN);
            UnlockHander?.Invoke(this, new GALLALIA.EventArguments.GeneralEventArgs(true));

            CheckVersionAsync();

        }
    }
}
