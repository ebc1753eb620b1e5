/*
 * Confirms that the device can take photos and that camera permission is granted, asking the user
 * for it when needed; it returns true only when both hold and shows an alert otherwise.
 */
using System;
using Plugin.Media;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.GALLALIA.Helpers
{
    public static class PermissionsHelper
    {
        public static async System.Threading.Tasks.Task<bool> CheckCameraAvailable()
        {
            // Missing hardware or photo support fails at once, before any permission prompt.
            if (!CrossMedia.Current.IsCameraAvailable ||
                !CrossMedia.Current.IsTakePhotoSupported)
            { await PopupHelper.AlertAsync(ExpressionErrorConstants.CameraAvailableError, ExpressionErrorConstants.ScanErrorHeader); return false; }

            var _Status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

            if (_Status != PermissionStatus.Granted)
            {
                var r = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);

                PermissionStatus s;
                // The request returns a map from permission to status, and a missing camera entry
                // counts the same as a refusal.
                if (!r.TryGetValue(Permission.Camera, out s)
                    || s != PermissionStatus.Granted)
                { await PopupHelper.AlertAsync(ExpressionErrorConstants.CameraPermissionsSet, ExpressionErrorConstants.ScanErrorHeader); return false; }
            }

            return true;
        }
    }
}
