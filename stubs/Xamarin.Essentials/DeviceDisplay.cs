// Stands in for Xamarin.Essentials' DeviceDisplay: the host sets the screen (SetMainDisplayInfo).
using System;

namespace Xamarin.Essentials
{
    public enum DisplayOrientation { Unknown, Portrait, Landscape }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation)
        {
            Width = width;
            Height = height;
            Density = density;
            Orientation = orientation;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
        public DisplayOrientation Orientation { get; }
    }

    public class DisplayInfoChangedEventArgs : EventArgs
    {
        public DisplayInfoChangedEventArgs(DisplayInfo displayInfo) => DisplayInfo = displayInfo;

        public DisplayInfo DisplayInfo { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; private set; } = new DisplayInfo(1080, 1920, 2.625, DisplayOrientation.Portrait);

        public static event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;

        public static void SetMainDisplayInfo(DisplayInfo displayInfo)
        {
            MainDisplayInfo = displayInfo;
            MainDisplayInfoChanged?.Invoke(null, new DisplayInfoChangedEventArgs(displayInfo));
        }
    }
}
