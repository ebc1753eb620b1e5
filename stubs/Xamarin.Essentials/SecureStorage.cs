// Stands in for Xamarin.Essentials' SecureStorage: keys and values kept in a file in the app's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object gate = new object();

        /// <summary>
        /// Pairs are kept Base64-encoded in a plain text file, not encrypted through the Android
        /// keystore as Essentials does.
        /// </summary>
        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "securestorage.txt");

        public static Task<string> GetAsync(string key)
        {
            lock (gate)
                return Task.FromResult(Read().TryGetValue(key, out var value) ? value : null);
        }

        public static Task SetAsync(string key, string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            lock (gate)
            {
                var all = Read();
                all[key] = value;
                Write(all);
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (gate)
            {
                var all = Read();
                var removed = all.Remove(key);
                Write(all);
                return removed;
            }
        }

        public static void RemoveAll()
        {
            lock (gate)
                Write(new Dictionary<string, string>());
        }

        static Dictionary<string, string> Read()
        {
            var all = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath).Where(l => l.Contains('\t')))
                {
                    var parts = line.Split('\t');
                    all[Decode(parts[0])] = Decode(parts[1]);
                }
            return all;
        }

        static void Write(Dictionary<string, string> all) =>
            File.WriteAllLines(FilePath, all.Select(p => Encode(p.Key) + "\t" + Encode(p.Value)));

        static string Encode(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        static string Decode(string s) => Encoding.UTF8.GetString(Convert.FromBase64String(s));
    }
}
