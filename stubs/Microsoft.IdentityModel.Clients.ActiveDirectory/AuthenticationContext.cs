// Stands in for ADAL's AuthenticationContext: sign-in issues a token for the account CALVETIX_SIGNIN_ACCOUNT names; with none set the sign-in is cancelled.
using System;
using System.Threading.Tasks;

namespace Microsoft.IdentityModel.Clients.ActiveDirectory
{
    public class AuthenticationContext
    {
        public AuthenticationContext(string authority)
            : this(authority, TokenCache.DefaultShared)
        {
        }

        public AuthenticationContext(string authority, TokenCache tokenCache)
        {
            Authority = authority;
            TokenCache = tokenCache;
        }

        public string Authority { get; }

        public TokenCache TokenCache { get; }

        public Task<AuthenticationResult> AcquireTokenAsync(string resource, string clientId, Uri redirectUri, IPlatformParameters parameters)
        {
            var cached = TokenCache?.Find(Authority, resource, clientId);
            if (cached != null)
                return Task.FromResult(cached);

            // Unlike ADAL's interactive sign-in page, the account comes from
            // CALVETIX_SIGNIN_ACCOUNT; with none set, this stub throws ADAL's user-cancelled
            // error.
            var account = Environment.GetEnvironmentVariable("CALVETIX_SIGNIN_ACCOUNT");
            if (string.IsNullOrWhiteSpace(account))
                throw new AdalException(AdalError.AuthenticationCanceled, "User canceled authentication.");

            // The access token is random hex, not one issued by Azure AD, and it lasts exactly one
            // hour.
            var result = new AuthenticationResult(Guid.NewGuid().ToString("N"), DateTimeOffset.Now.AddHours(1), new UserInfo { DisplayableId = account.Trim() });
            TokenCache?.Add(Authority, resource, clientId, result);
            return Task.FromResult(result);
        }
    }

    public class AuthenticationResult
    {
        public AuthenticationResult(string accessToken, DateTimeOffset expiresOn, UserInfo userInfo)
        {
            AccessToken = accessToken;
            ExpiresOn = expiresOn;
            UserInfo = userInfo;
        }

        public string AccessTokenType => "Bearer";
        public string AccessToken { get; }
        public DateTimeOffset ExpiresOn { get; }
        public UserInfo UserInfo { get; }

        public string CreateAuthorizationHeader() => AccessTokenType + " " + AccessToken;
    }

    public class UserInfo
    {
        public string DisplayableId { get; set; }
    }

    public static class AdalError
    {
        public const string AuthenticationCanceled = "authentication_canceled";
    }

    public class AdalException : Exception
    {
        public AdalException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }
    }
}
