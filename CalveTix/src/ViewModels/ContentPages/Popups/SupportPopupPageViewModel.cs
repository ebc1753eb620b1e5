/*
 * Builds the support message and optional call button for the support popup. SupportPhoneNumber
 * picks a number from the signed-in user's CurrentIssuingAuthority and falls back to
 * SupportDetailConstants.LHB when there is no user or the value is not listed. The message and the
 * dial command both call it, so the number shown is the number dialled.
 */
using System;
using System.Windows.Input;
using MvvmHelpers;
using Plugin.Messaging;
using CalveTix.GALLALIA.Constants;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class SupportPopupPageViewModel : ObservableObject
    {
        #region properties

        private string _supportMessage;

        /// <summary>
        /// Gets or sets a <see cref="SupportMessage"/> string value.
        /// </summary>
        public string SupportMessage
        {
            get => _supportMessage;
            set => SetProperty(ref _supportMessage, value);
        }

        private bool _showCallButton;

        /// <summary>
        /// Gets or sets a <see cref="ShowCallButton"/> bool value.
        /// </summary>
        public bool ShowCallButton
        {
            get => _showCallButton;
            set => SetProperty(ref _showCallButton, value);
        }

        /// <summary>
        /// Re-evaluated on every read rather than cached.
        /// </summary>
        public bool CanMakePhoneCall => App.OSHelper.CallAvailable();

        #endregion properties

        /// <summary>
        /// Class Constructor.
        /// </summary>
        public SupportPopupPageViewModel()
        {
            // The message is built once at construction, so it keeps the number for the user
            // present at that time.
            SupportMessage = @"If you have forgotten your password or have any issues please phone " + SupportPhoneNumber() + @" weekdays 9am to 5pm.";
            // The call button needs both a signed-in user and calling support; without a user the
            // message still shows the fallback number.
            ShowCallButton = App.User != null && CanMakePhoneCall;
        }

        /// <summary>
        /// Static, so it works without a popup instance. Authorities 109, 110 and 111 share one
        /// number, and any unlisted value falls to the default.
        /// </summary>
        public static string SupportPhoneNumber()
        {
            if (App.User == null)
            {
                return SupportDetailConstants.LHB;
            }

            switch (App.User.CurrentIssuingAuthority)
            {
                case 108:
                    return SupportDetailConstants.EVDEVIA;
                case 109:
                    return SupportDetailConstants.LORVAZA;
                case 110:
                    return SupportDetailConstants.LORVAZA;
                case 111:
                    return SupportDetailConstants.LORVAZA;
                case 126:
                    return SupportDetailConstants.TALDADOR;
                case 131:
                    return SupportDetailConstants.Cyvavo;
                case 139:
                    return SupportDetailConstants.PRIVITRA;
                case 140:
                    return SupportDetailConstants.DRADENO;
                case 149:
                    return SupportDetailConstants.BRAROREN;
                case 170:
                    return SupportDetailConstants.JALVORO;
               default:
                    return SupportDetailConstants.LHB;
            }
        }

        #region commands

        /// <summary>
        /// Gets a command for making a phone call.
        /// </summary>
        public ICommand MakePhoneCallCommand => new Command(async () =>
        {
            // Dials the number chosen for the current user, then closes every open popup rather
            // than only this one.
            CrossMessaging.Current.PhoneDialer.MakePhoneCall(SupportPhoneNumber());

            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
        });

        /// <summary>
        /// Gets a command for exiting this popup.
        /// </summary>
        public ICommand ExitCommand => new Command(async () => await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync());

        #endregion commands
    }
}
