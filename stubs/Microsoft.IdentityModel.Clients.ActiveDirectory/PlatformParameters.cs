// Stands in for ADAL's Android platform parameters and its sign-in continuation (object where ADAL takes Android types).
namespace Microsoft.IdentityModel.Clients.ActiveDirectory
{
    public interface IPlatformParameters
    {
    }

    public class PlatformParameters : IPlatformParameters
    {
        public PlatformParameters(object callerActivity) => CallerActivity = callerActivity;

        public object CallerActivity { get; }
    }

    public static class AuthenticationAgentContinuationHelper
    {
        // Sign-in here completes without an activity of its own, so there is no pending sign-in to continue.
        public static void SetAuthenticationAgentContinuationEventArgs(int requestCode, object resultCode, object data)
        {
        }
    }
}
