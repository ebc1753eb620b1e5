// The start: runs CalveTix as Android would (MainActivity), showing each screen as text and reading the user's input lines.
using System;

namespace CalveTix.Host
{
	static class Program
	{
		static void Main()
		{
			var device = AndroidDevice.Start(() => new CalveTix.Droid.MainActivity());
			Console.Write(device.Screen());
			string line;
			while ((line = Console.ReadLine()) != null)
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
				Console.Write(device.Screen());
			}
		}
	}
}
