// Stands in for Xamarin.Essentials' DeviceInfo: the device the host names (settable), on the Android platform.
namespace Xamarin.Essentials
{
    public struct DevicePlatform
    {
        readonly string name;

        DevicePlatform(string name) => this.name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public override string ToString() => name ?? string.Empty;
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// Unlike Essentials, where these are read-only, the host can set them.
        /// </summary>
        public static string Manufacturer { get; set; } = System.Environment.GetEnvironmentVariable("CALVETIX_DEVICE_MANUFACTURER") ?? "unknown";
        public static string Model { get; set; } = System.Environment.GetEnvironmentVariable("CALVETIX_DEVICE_MODEL") ?? System.Environment.MachineName;
        public static DevicePlatform Platform { get; set; } = DevicePlatform.Android;
    }
}
