// Stands in for Xamarin.Essentials' Connectivity: the host sets the network state (CALVETIX_NETWORK, CALVETIX_CONNECTION, or SetState).
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public enum ConnectionProfile { Unknown, Bluetooth, Cellular, Ethernet, WiFi }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> profiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = profiles;
        }

        public NetworkAccess NetworkAccess { get; }
        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
        /// <summary>
        /// A device can report several active profiles at once; this stub starts with one, WiFi
        /// unless CALVETIX_CONNECTION names another.
        /// </summary>
        static ConnectionProfile[] profiles = { Parse(Environment.GetEnvironmentVariable("CALVETIX_CONNECTION"), ConnectionProfile.WiFi) };

        public static NetworkAccess NetworkAccess { get; private set; } = Parse(Environment.GetEnvironmentVariable("CALVETIX_NETWORK"), NetworkAccess.Internet);

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => profiles;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        // The host changes the network state; listeners hear of it as on a device.
        public static void SetState(NetworkAccess access, params ConnectionProfile[] connectionProfiles)
        {
            NetworkAccess = access;
            profiles = connectionProfiles;
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access, connectionProfiles));
        }

        static T Parse<T>(string value, T fallback) where T : struct =>
            Enum.TryParse(value, true, out T parsed) ? parsed : fallback;
    }
}
