// Stands in for Plugin.Media: the camera is the host's (it hands scans to the scanner); CALVETIX_CAMERA=none says there is none.
using System;

namespace Plugin.Media
{
    public class CrossMedia
    {
        public static CrossMedia Current { get; } = new CrossMedia();

        public bool IsCameraAvailable { get; set; } = !string.Equals(Environment.GetEnvironmentVariable("CALVETIX_CAMERA"), "none", StringComparison.OrdinalIgnoreCase);

        public bool IsTakePhotoSupported => IsCameraAvailable;
    }
}
