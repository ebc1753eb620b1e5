/*
 * Signs the user in to Azure AD through ADAL on Android and clears the ADAL token cache; the
 * assembly attribute registers the class with Xamarin.Forms so shared code can resolve it as
 * IAuthenticator.
 */
using System;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using CalveTix.GALLALIA.Interfaces;
using System.Threading.Tasks;
using Xamarin.Auth;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

[assembly: Xamarin.Forms.Dependency(typeof(CalveTix.Droid.DataAccess.Authenticator))]
namespace CalveTix.Droid.DataAccess
{
    public class Authenticator : IAuthenticator
    {
        public async Task<AuthenticationResult> Authenticate()
        {
            // ADAL shows its sign-in UI from this activity, so a current activity must exist when
            // this runs.
            var platformParameters = new PlatformParameters(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);

            var authContext = new AuthenticationContext("https://login.microsoftonline.com/common");
            
            // Sign-in failures or cancellation surface as exceptions from this await to the
            // caller.
            return await authContext.AcquireTokenAsync(
                         resource: "https://app-proxy.example/",
                         clientId: "YOUR_CLIENT_ID",
                         redirectUri: new Uri("http://auth-redirect.example"),
                         parameters: platformParameters);
        }

        public void ClearCache()
        {
            // The context is built without an explicit cache, the same way as in Authenticate, so
            // its default cache holds the tokens acquired there.
            var authContext = new AuthenticationContext("https://login.microsoftonline.com/common");
            authContext.TokenCache?.Clear();            
        }

        public void IntuneEnrollment()
        {
            
        }

        public void IntuneUnenrollment()
        {
            
        }

    }
}
