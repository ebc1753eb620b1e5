/*
 * Classifies an exception, logs it and shows an alert, and in some cases logs out or locks the
 * screen. Aggregate exceptions are unwrapped. Web and network exceptions share one path that logs,
 * alerts and then locks the screen. A 401 triggers a single logout guarded by App.SessionExpired.
 * Anything else gets a 404-aware alert and is logged and sent. These methods are async void, so
 * callers cannot await the popups or catch their exceptions.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Exceptions;

namespace CalveTix.GALLALIA.Helpers
{
    public class ErrorHelper
    {
        public static async void DisplayAndLogError(AggregateException exception)
        {
            // A single inner exception goes through the normal classification. Several are each
            // logged and sent, followed by one general alert. With none, nothing happens.
            if (exception.InnerExceptions.Count == 1)
            {
                DisplayAndLogError(exception.InnerExceptions[0]);
            }
            else if (exception.InnerExceptions.Count > 1)
            {
                foreach (var current in exception.InnerExceptions)
                {
                    ErrorLogHelper.LogAndSend(current);
                }

                await PopupHelper.AlertAsync(ExpressionErrorConstants.GeneralError, ExpressionErrorConstants.GeneralErrorHeading);
            }
        }

        public static async void DisplayAndLogError(Exception exception)
        {
            switch (exception)
            {
                case WebException webException:
                    DisplayAndLogWebException(webException);
                    break;

                case NetworkException networkException:
                    // The overload below turns a NetworkException into a WebException, so both
                    // share one handling path.
                    DisplayAndLogWebException(networkException);
                    break;

                default:
                {
                    if (IsUnauthorised(exception))
                    {
                        // App.SessionExpired is set after the first logout. Later 401s return
                        // without logging or logging out again.
                        if (App.SessionExpired)
                           return;
                       
                       ErrorLogHelper.Log(exception, null);
                        LoginHelper.LogOut(ExpressionErrorConstants.SessionEndedError, ExpressionErrorConstants.SessionEndedErrorHeading); 

                        App.SessionExpired = true;
                    }
                    else
                    {
                       ErrorMessageAlertHandler(exception);

                        if (exception != null) ErrorLogHelper.LogAndSend(exception);
                    }
                    break;
                }
            }
        }

        public static async void DisplayPatientNotFound(string patientId = null)
        {
            string error = string.IsNullOrWhiteSpace(patientId) ? string.Empty : "\nPatient ID: " + patientId;
            await PopupHelper.AlertAsync("The patient could not be found, please try again." + error, "Selected Patient Not Found");
        }

        public static async void DisplayIncorrectLogin()
        {
            await PopupHelper.AlertAsync("Unable to login, please check your internet connection and that your username and password are correct.", "Login Failed");
        }

        public static void DisplayAndLogIncorrectLogin(Exception exception)
        {
            ErrorLogHelper.Log(exception, null);
            DisplayIncorrectLogin(); 
        }

        public static bool IsUnauthorised(Exception exception)
        {
            // The inner exception's message is checked when there is one, and the outer message
            // only when there is not. So an outer "Status: 401" with a non-401 inner exception
            // returns false.
            return exception.InnerException?.Message.Contains("Status: 401") ?? exception.Message.Contains("Status: 401");
        }

        public static async void ErrorMessageAlertHandler(Exception exception)
        {
            // A message containing "404" on an exception that has a stack trace gets the
            // connection alert. Every other exception gets the general alert.
            if (exception.StackTrace != null && exception.Message.Contains("404"))
                await PopupHelper.AlertAsync(ExpressionErrorConstants.ConnectionError, ExpressionErrorConstants.ConnectionErrorHeader, "OK", false).ConfigureAwait(false);
            else
                await PopupHelper.AlertAsync(ExpressionErrorConstants.GeneralError, ExpressionErrorConstants.GeneralErrorHeading, "OK", false).ConfigureAwait(false);
        }

        public static void DisplayAndLogWebException(NetworkException networkException)
        {
            // The message and stack trace are folded into the new message, because the new
            // WebException is never thrown and has no stack trace of its own.
            DisplayAndLogWebException(new WebException($"{networkException.Message} - {networkException.StackTrace}", networkException.InnerException));
        }

        public static async void DisplayAndLogWebException(WebException webException)
        {
            ErrorLogHelper.Log(webException, null);
            await PopupHelper.AlertAsync(ExpressionErrorConstants.ConnectionError ?? "", ExpressionErrorConstants.ConnectionErrorHeader);
            // The screen is locked only after the alert has been awaited.
            LoginHelper.LockScreen();
        }
    }
}
