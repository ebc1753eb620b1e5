// Stands in for the CalveTix back-end: starts the stand-in SOAP server on the port given on the command line.
using System;
using System.Threading;

namespace CalveTix.Server
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: mono CalveTix.Server.exe PORT [SEED.xml]");
                return 2;
            }
            var server = new Server(args.Length > 1 ? args[1] : null);
            server.Start(port);
            Console.WriteLine($"CalveTix stand-in server on http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
