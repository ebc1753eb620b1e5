// Stands in for ZXing.Net.Mobile's Android entry points (MobileBarcodeScanner.Initialize, Forms Platform.Init); the camera is the host's.
namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        // The real one takes the Android Application.
        public static void Initialize(object application)
        {
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
