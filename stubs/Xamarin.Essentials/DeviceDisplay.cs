// Stands in for Xamarin.Essentials' DeviceDisplay: the host sets the screen (CALVETIX_DISPLAY, SetMainDisplayInfo).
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
        public static DisplayInfo MainDisplayInfo { get; private set; } = Parse(Environment.GetEnvironmentVariable("CALVETIX_DISPLAY")) ?? new DisplayInfo(1080, 1920, 2.625, DisplayOrientation.Portrait);

        // The screen a setting names, WIDTHxHEIGHT@DENSITY in pixels (e.g. 1600x2560@2, a tablet).
        static DisplayInfo? Parse(string setting)
        {
            var parts = setting?.Split('x', '@');
            if (parts?.Length != 3 || !double.TryParse(parts[0], out var w) || !double.TryParse(parts[1], out var h) || !double.TryParse(parts[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d))
                return null;
            // Orientation follows the sizes alone, Landscape only when wider than tall, where a
            // device reports it from the system.
            return new DisplayInfo(w, h, d, w > h ? DisplayOrientation.Landscape : DisplayOrientation.Portrait);
        }

        public static event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;

        public static void SetMainDisplayInfo(DisplayInfo displayInfo)
        {
            MainDisplayInfo = displayInfo;
            MainDisplayInfoChanged?.Invoke(null, new DisplayInfoChangedEventArgs(displayInfo));
        }
    }
}
