// The device stand-in: a console phone. It launches the app on the Android host stand-in, then takes
// a user's commands from standard input, one a line, and prints what happened and the screen after
// each. Option: --home DIR, the device's home, whose Documents folder holds the app's files
// (default: device beside this program).
using System;
using System.IO;
using Android.Host;

public static class Program
{
	public static void Main(string[] args)
	{
		var home = Array.IndexOf(args, "--home") is int i && i >= 0 && i + 1 < args.Length ? args[i + 1] : Path.Combine(AppContext.BaseDirectory, "device");
		Console.Write(Device.Launch(Path.Combine(AppContext.BaseDirectory, "App.dll"), home));
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			if (line.Trim().Length > 0)
				Console.Write(Device.Run(line));
		}
	}
}
