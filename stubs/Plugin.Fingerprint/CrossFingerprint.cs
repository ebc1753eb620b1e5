// Stands in for Plugin.Fingerprint: the sensor is the host's; CALVETIX_FINGERPRINT (or CrossFingerprint.HostAnswer) says what it reports.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public enum AuthenticationType { None, Fingerprint, Face }

    public enum FingerprintAuthenticationResultStatus { Unknown, Succeeded, FallbackRequested, Failed, Canceled, NotAvailable }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }
        public string Reason { get; }
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;
        public FingerprintAuthenticationResultStatus Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    public interface IFingerprint
    {
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);
        Task<AuthenticationType> GetAuthenticationTypeAsync();
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static IFingerprint Current { get; } = new HostFingerprint();

        // What the host's sensor does: unset or "none" = no sensor, "match", "nomatch", "cancel".
        public static string HostAnswer { get; set; } = Environment.GetEnvironmentVariable("CALVETIX_FINGERPRINT");

        // The real one takes a Func<Activity>.
        public static void SetCurrentActivityResolver(Func<object> resolver)
        {
        }

        class HostFingerprint : IFingerprint
        {
            static string Answer => (HostAnswer ?? "none").Trim().ToLowerInvariant();

            /// <summary>
            /// The allowAlternativeAuthentication argument is ignored here, and only the host
            /// answer decides.
            /// </summary>
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) =>
                Task.FromResult(Answer != "none" && Answer != "");

            /// <summary>
            /// This never reports Face, because any available sensor is reported as a fingerprint
            /// sensor.
            /// </summary>
            public async Task<AuthenticationType> GetAuthenticationTypeAsync() =>
                await IsAvailableAsync() ? AuthenticationType.Fingerprint : AuthenticationType.None;

            /// <summary>
            /// The stub answers at once from HostAnswer and ignores the request configuration and
            /// the cancellation token, so no prompt is shown, unlike the plugin, which waits for
            /// the user.
            /// </summary>
            public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default)
            {
                var result = new FingerprintAuthenticationResult();
                switch (Answer)
                {
                    case "match":
                        result.Status = FingerprintAuthenticationResultStatus.Succeeded;
                        break;
                    case "nomatch":
                        result.Status = FingerprintAuthenticationResultStatus.Failed;
                        result.ErrorMessage = "Fingerprint not recognised.";
                        break;
                    case "cancel":
                        result.Status = FingerprintAuthenticationResultStatus.Canceled;
                        result.ErrorMessage = "Authentication was cancelled.";
                        break;
                    default:
                        result.Status = FingerprintAuthenticationResultStatus.NotAvailable;
                        result.ErrorMessage = "No fingerprint sensor.";
                        break;
                }
                return Task.FromResult(result);
            }
        }
    }
}
