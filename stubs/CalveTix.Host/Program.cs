// The start: runs CalveTix as Android would (MainActivity), showing each screen as text and reading the user's input lines.
using System;
using System.Threading;

namespace CalveTix.Host
{
	static class Program
	{
		static void Main()
		{
			var device = AndroidDevice.Start(() => new CalveTix.Droid.MainActivity());
			var shown = device.Screen();
			Console.Write(shown);
			var screen = new object();
			// The app may change the screen later on its own (a reply from the server, a timer):
			// then it is shown again.
			new Thread(() =>
			{
				while (true)
				{
					Thread.Sleep(500);
					lock (screen)
					{
						device.Settle();
						var now = device.Screen();
						if (now != shown)
							Console.Write(shown = now);
					}
				}
			}) { IsBackground = true }.Start();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				lock (screen)
				{
					Console.WriteLine("> " + line);
					try
					{
						if (!device.Input(line))
							break;
					}
					catch (Exception ex)
					{
						Console.WriteLine("error: " + (ex.InnerException ?? ex).Message);
					}
					Console.Write(shown = device.Screen());
				}
			}
			Environment.Exit(0);
		}
	}
}
