// Stands in for Xamarin.Essentials' FileSystem: the app's data folder (CALVETIX_DATA, else a folder in the user's local app data).
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("CALVETIX_DATA");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CalveTix");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
