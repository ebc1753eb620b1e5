/*
 * Backs the login-related pages. It exposes the app version and commands that log out, open the
 * infection-control, support or error-log pages, or show the service environment. Every command
 * property builds a new Command on each read, and its action hands off to LoginHelper, PopupHelper
 * or modal navigation. The static version check and the error popup helper can be called without
 * any of the commands.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Infrastructure;
using CalveTix.ViewModels.ContentPages.Popups;
using CalveTix.Views.ContentPages.ErrorLogViews;
using CalveTix.Views.ContentPages.Popups;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Login
{
    public class AuthenticationViewModel : ViewModelBase
    {

        /// <summary>
        /// Asked of App.OSHelper on every read, not cached.
        /// </summary>
        public string VersionNo => App.OSHelper.GetVersion();
     

        public ICommand LogOutCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Passes no message or heading, unlike the session-ended logout in the loading
                    // page, which supplies both.
                    CalveTix.GALLALIA.Helpers.LoginHelper.LogOut(null, null);
                });
            }
        }

        public ICommand LogOutUnlockPageCommand
        {
            get
            {
                return new Command(() =>
                {

                    LoginHelper.UserLogOutUnlockPage();

                });
            }
        }

        public ICommand ICCommand
        {
            get
            {
                return new Command(() =>
                {
                    PopupHelper.GeneralPopUp(new InfectionControlPopupPage(new InfectionControlPopupViewModel()), false, true);
                });
            }
        }

        public ICommand CallSupportCommand
        {
            get
            {
                return new Command(() =>
                {
                    PopupHelper.GeneralPopUp(new ContactSupportPopupPage(new SupportPopupPageViewModel()), false, true);
                });
            }
        }

        public ICommand ErrorLogCommand
        {
            get
            {
                    return new Command(() =>
                    {
                        
                        // The push is started without being awaited, so the command returns before
                        // the page is shown.
                        App.Current.MainPage.Navigation.PushModalAsync(new ExternalErrorLogPage());
                    });
            }
        }

        /// <summary>
        /// Falls back to an empty string so the alert still opens when no full URL is set.
        /// </summary>
        public ICommand DetailsPopupCommand => new Command(async () => { await PopupHelper.AlertAsync(ServiceEndpointConstants.FullURL ?? "", "Environment", "OK", true); });

        public async void ShowErrorMessage(string errorMessage, string errorHeading)
        {
            await PopupHelper.AlertAsync(errorMessage, errorHeading, "OK", true);
        }

        public static async void CheckVersionAsync()
        {
            // ConfigureAwait(false) lets the rest resume off the UI thread; being async void,
            // callers cannot await completion.
            await CalveTix.GALLALIA.Helpers.VersionCheckHelper.VersionCheck().ConfigureAwait(false);
        }
    }
}
