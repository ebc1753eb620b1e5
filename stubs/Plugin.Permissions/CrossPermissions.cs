// Stands in for Plugin.Permissions: the host grants permissions (CALVETIX_PERMISSIONS, e.g. "Camera", or PermissionsImplementation.Current.Granted).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Unknown, Calendar, Camera, Contacts, Location, Microphone, Phone, Photos, Reminders, Sensors, Sms, Storage, Speech }

    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current => PermissionsImplementation.Current;
    }

    public class PermissionsImplementation : IPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        readonly HashSet<Permission> asked = new HashSet<Permission>();

        public ISet<Permission> Granted { get; } = new HashSet<Permission>(
            (Environment.GetEnvironmentVariable("CALVETIX_PERMISSIONS") ?? "")
                .Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name => Enum.TryParse(name, true, out Permission p) ? p : Permission.Unknown));

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
            Task.FromResult(Granted.Contains(permission) ? PermissionStatus.Granted : asked.Contains(permission) ? PermissionStatus.Denied : PermissionStatus.Unknown);

        /// <summary>
        /// The answer comes at once from Granted and nobody is asked, so a request never turns a
        /// denied permission into a granted one, whereas Plugin.Permissions on Android shows the
        /// system prompt.
        /// </summary>
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            asked.UnionWith(permissions);
            return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => Granted.Contains(p) ? PermissionStatus.Granted : PermissionStatus.Denied));
        }

        // The real one takes Android's grant results; here requests are answered at once, so there is nothing to complete.
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, object grantResults)
        {
        }
    }
}
