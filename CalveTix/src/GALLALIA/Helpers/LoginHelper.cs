/*
 * Handles the session life cycle. Login runs through Azure AD authentication, which stores the
 * token and sets the service header, then service authorisation, then SetUserLoggedIn, which shows
 * the main page and starts syncing and session tracking. Logout paths tell the server when the
 * token is still valid, wipe device state and user tables through ClearDevice, and return to the
 * login page on the main thread. Many members are async void, so their work continues after they
 * return and their exceptions are not seen by callers.
 */
using CalveTix.Models;
using CalveTix.Models.Login;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.ViewModels;
using CalveTix.Views;
using CalveTix.Views.Login;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class LoginHelper
    {
        private static readonly IAuthenticator Authenticator = DependencyService.Get<IAuthenticator>();

        //Control flags
        private static readonly bool IsLoggingIn = false;
        //END

        public static async Task<AuthenticationResult> AuthenticateUser()
        {
            // An existing Authorisation with a different email makes this return null before any
            // token is stored, so a second account cannot take over a live session.
            var authResult = await Authenticator.Authenticate();

            //Preventing session hijack
            if (App.Authorisation == null)
            {
                App.Authorisation = new Authorisation();
            }
            else if (authResult.UserInfo.DisplayableId != App.Authorisation.Email)
            {
                return null;
            }
            //END

             //Setting Webserver Azure Access Token
            await SecureStorage.SetAsync(SecureStorageConstants.AzureToken, authResult.AccessToken);
            // The token and header must be stored before SetAuthorisationHeader is called on the
            // service manager.
            await SecureStorage.SetAsync(SecureStorageConstants.AuthorisationHeader, authResult.CreateAuthorizationHeader());
            App.Authorisation.AzureExpiresOn = authResult.ExpiresOn;
            App.Authorisation.Email = authResult.UserInfo.DisplayableId;

            (await App.ServiceManager).SetAuthorisationHeader();

            return authResult;
        }

        public static void ClearAuthenticatorCache()
        {
            Authenticator.ClearCache();
        }

        public static async Task<AuthorisationResult> AuthoriseUser()
        {

            var serviceManager = await App.ServiceManager;
            if (serviceManager == null)
            {
                return null;
            }

            // A faulted call clears the authenticator cache and shows the error, so the next
            // attempt starts a fresh sign-in, and callers get null.
            return await serviceManager.AuthoriseUserAsync().ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    ClearAuthenticatorCache();
                    ErrorHelper.DisplayAndLogError(task.Exception);
                    return null;
                }

                return task.Result;
            });
        }

        public static void SetUserLoggedIn(bool requiresUnlock)
        {
            App.SessionExpired = false;
            // The page is replaced first because GoToDashboard runs on the new page's binding
            // context.
            Application.Current.MainPage = new CalveTixPage(new CalveTixPageViewModel(), requiresUnlock);
            ((CalveTixPageViewModel)Application.Current.MainPage.BindingContext).GoToDashboard();
            UnlockSession();
        }

        public static async void UnlockSession()
        {
            App.LoggedIn = true;
            // Not awaited: the server sync runs alongside session tracking.
            SynchroniseDeviceDataWithServer();
            await SessionManagerHelper.Instance.StartTrackSessionAsync();
        }

        public static async void UserLogOut()
        {
             await PopupHelper.ConfirmAsync("Are you sure you wish to log out?", "Log Out", "Yes", "No").ContinueWith(task =>
              {
                  // LogOut marshals to the main thread itself, so the continuation's thread does
                  // not matter.
                  if (task.Result)
                       LogOut();
              });
        }
       
        public static async void UserLogOutUnlockPage()
        {
            await PopupHelper.ConfirmAsync("Are you sure you wish to log out?", "Log Out", "Yes", "No").ContinueWith(task =>
             {
                 if (task.Result)
                     LogOutUnlockPage();
             });
        }
       
        
        public static void LogOut(string errorMessage = null, string errorHeading = null)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // The server is told only while the Azure token is unexpired. A failure is
                    // logged and local logout still goes ahead.
                    if (App.Authorisation != null && App.Authorisation.AzureExpiresOn > DateTimeOffset.Now)
                    {
                        // Sends logout request to web server
                        await (await App.ServiceManager).LogOutAsync();
                    }
                }
                catch (Exception e)
                {
                    ErrorLogHelper.Log(e);
                }

                // Runs before the pages change, so no modal or popup still sees the old user
                // state.
                ClearDevice();

                try
                {
                     // Clear all modal stack (eg popups)
                    await NavigationHelper.CloseAllModals();
                }
                catch (Exception e) { }

                // Remove all popups.
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    await PopupNavigation.Instance.PopAllAsync(true);
                }

                // Sends user to login page
                Application.Current.MainPage = new LoginPage(errorMessage, errorHeading);
            });
        }

        /// <summary>
        /// Same as LogOut but leaves the modal stack and popups alone before replacing the main
        /// page.
        /// </summary>
        public static void LogOutUnlockPage(string errorMessage = null, string errorHeading = null)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    if (App.Authorisation != null && App.Authorisation.AzureExpiresOn > DateTimeOffset.Now)
                    {
                        // Sends logout request to web server
                        await (await App.ServiceManager).LogOutAsync();
                    }
                }
                catch (Exception e)
                {
                    ErrorLogHelper.Log(e);
                }

                ClearDevice();

               
                // Sends user to login page
                Application.Current.MainPage = new LoginPage(errorMessage, errorHeading);
            });
        }

        public static async void LockScreen()
        {
            // Checking for an existing UnlockPage keeps repeated lock calls from stacking more
            // than one unlock modal.
            var anyLockScreenPage = Application.Current.MainPage.Navigation.ModalStack.Any(x => x is UnlockPage);

            if (!App.LoggedIn || anyLockScreenPage)
            {
                return;
            }

            App.OSHelper.HideKeyboard();
            PopupHelper.CloseAllPopups();

            await Application.Current.MainPage.Navigation.PushModalAsync(new UnlockPage(true));
        }

        /// <summary>
        /// Order matters: LoggedIn is cleared before the tables and objects are dropped, and
        /// SetupToken runs last because it wipes SecureStorage.
        /// </summary>
        public static void ClearDevice()
        {
            //Unregistering notifications with OS
            App.OSHelper.UnregisterForRemoteNotifications();

            //Clearing Cache
            App.LoggedIn = false;
            App.OSHelper.SetBadgeNumber(0);
            App.OSHelper.ClearCookies();
            Authenticator.ClearCache();

            //Clearing app tables
            App.PhoneDatabase.ClearUserTables();

            //Clearing App Objects
            App.Authorisation = null;
            App.User = null;
            App.UserSettings = null;

            SetupToken();
        }

        public static async void SynchroniseDeviceDataWithServer()
        {
            // The notification count and both log uploads are started without awaiting. Only the
            // user settings call is awaited.
            NotificationHelper.UpdateNotificationCountAsync();

            ErrorLogHelper.SendUnsentLogs();
            ScreenshotAuditHelper.SendUnsentLogs();
            
            // Grab user settings form web server
            App.UserSettings = await (await App.ServiceManager).GetUserSettingsAsync(false);
        }

        public static AuthorisationRequirements SetAuthorisationRequirements()
        {
            // Blocks on SecureStorage via .Result and needs App.Authorisation to be set. With no
            // user, IssuingAuthority is 0.
            return new AuthorisationRequirements
            {
                AzureToken = SecureStorage.GetAsync(SecureStorageConstants.AzureToken).Result,
                AuthorisationId = App.Authorisation.AuthorisationId,
                IssuingAuthority = App.User == null ? 0 : App.User.CurrentIssuingAuthority
            };
        }

        public static async void SetupToken()
        {
            // The notification token is read before RemoveAll so it can be written back
            // afterwards. A null token or one equal to the literal below is not kept.
            var localToken = SecureStorage.GetAsync(SecureStorageConstants.NotificationToken).Result;
            
            SecureStorage.RemoveAll();

            if (localToken == null || localToken == "rubbish")
            {
                return;
            }
                
            await SecureStorage.SetAsync(SecureStorageConstants.NotificationToken, localToken);
        }
    }
}
