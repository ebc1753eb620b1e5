/*
 * Restores a saved login when the app starts. It loads the stored authorisation and user into App.
 * If either is missing, it clears what is stored and shows the login page. Otherwise it asks the
 * service to validate the session, with a time limit. Restoring drives the page's busy state: it
 * stays true on success and is set false only on timeout or error, so the retry command can run
 * the same path again.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Views.Login;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Login
{
    public class LoadingPageViewModel: AuthenticationViewModel
    {
        /// <summary>
        /// Starts true so the page shows as busy before the first restore runs.
        /// </summary>
        private bool _restoring = true;

        public bool Restoring
        {
            get { return _restoring; }
            set { SetProperty(ref _restoring, value); }
        }

        public ICommand RetryCommand
        {
            get
            {
                // Retry reruns the whole restore, which first sets Restoring back to true.
                return new Command(SetStartPage);
            }
        }

        public LoadingPageViewModel()
        {
            // Started once the loading page is the main page: a restore that finishes at once
            // would otherwise set its page before the loading page replaces it.
            Device.BeginInvokeOnMainThread(SetStartPage);
        }

        private async void SetStartPage()
        {
            Restoring = true;

            // Both records are put into App before the check, so ClearDatabase can tell which of
            // them exists.
            App.Authorisation = await App.PhoneDatabase.GetSingletonAsync<Models.PhoneDatabase.Authorisation>();
            App.User = await App.PhoneDatabase.GetSingletonAsync<User>();

            if (App.Authorisation == null || App.User == null)
            {
                // Handles the case where only one record exists: ClearDatabase deletes it, so a
                // half-saved login is not kept.
                ClearDatabase();
                Application.Current.MainPage = new LoginPage(null, null);
            }
            else
            {
                try
                {
                    var serviceManager = await App.ServiceManager;
                    serviceManager.SetAuthorisationHeader();

                    // 300000 ms is five minutes.
                    var timeInMillis = 300000;

                    var validateTask = serviceManager.ValidateAuthorisationAsync(App.Authorisation.AuthorisationId);

                    // WhenAny completes with whichever task finishes first; on timeout the
                    // validation task is not cancelled.
                    var completedTask = await Task.WhenAny(validateTask, Task.Delay(timeInMillis)); 

                    if (completedTask == validateTask)
                    {
                        // Awaiting again gives the result, or rethrows a validation failure into
                        // the catch below.
                        var sessionIsValid = await validateTask;

                        if (!sessionIsValid)
                        {
                            ErrorLogHelper.Log(new Exception(ExpressionErrorConstants.SessionEndedError), null);
                            LoginHelper.LogOut(ExpressionErrorConstants.SessionEndedError, ExpressionErrorConstants.SessionEndedErrorHeading);
                            return;
                        }

                        // Reached only for a valid session, and Restoring is left true.
                        LoginHelper.SetUserLoggedIn(true);
                    }
                    else
                    {
                        ErrorHelper.DisplayAndLogError(new Exception("Restoring session timed out"));
                        Restoring = false;
                    }
                }
                catch (Exception ex)
                {
                    ErrorHelper.DisplayAndLogError(ex);
                    Restoring = false;
                }
            }
        }
        
        /// <summary>
        /// Each delete is started without being awaited, and the App field is cleared at once; a
        /// null field skips its table.
        /// </summary>
        private static void ClearDatabase()
        {
            if (App.Authorisation != null)
            {
                App.PhoneDatabase.DeleteAllAsync<Authorisation>();
                App.Authorisation = null;
            }

            if (App.User == null)
            {
                return;
            }

            App.PhoneDatabase.DeleteAllAsync<User>();
            App.User = null;
        }
    }
}
