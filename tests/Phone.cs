/*
 * Launches the app for one test against a local HTTP server on a free port, set as the process's
 * HttpClient proxy, that serves a data.json written from fixed categories and the test's events.
 * Each command's resulting screen text is kept in Screen and checked for errors. Dispose stops the
 * server if started and deletes the temporary folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Android.Host;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The app on the device stand-in, reaching the server stand-in (as its proxy) that serves the data a test writes.
public sealed class Phone : IDisposable
{
	public static readonly DateTime Today = DateTime.Today;
	public static readonly CultureInfo US = new CultureInfo("en-US");
	static readonly object[] Cats = { Cat(1, "Science", 2), Cat(2, "Space", 1), Cat(3, "Empty", 3) };
	readonly string folder = Directory.CreateTempSubdirectory().FullName;
	readonly string url;
	WebApplication server;
	public string Screen;

	public Phone(params object[] events) : this(true, events)
	{
	}

	public Phone(bool serverRunning, params object[] events)
	{
		// Binding port 0 lets the system pick a free port; it is released again so the server can
		// take it.
		var port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
		port.Stop();
		// The default proxy is process-wide, which is why the assembly turns off test
		// parallelization.
		HttpClient.DefaultProxy = new WebProxy(url);
		Write(events);
		if (serverRunning)
			StartServer();
		Screen = Device.Launch(Path.Combine(AppContext.BaseDirectory, "App.dll"), Path.Combine(folder, "home"));
	}

	public string FilesFolder => Path.Combine(folder, "home", "Documents");

	public void StartServer()
	{
		server = ServerStandIn.Build(Path.Combine(folder, "data.json"), url);
		server.Start();
	}

	public void Write(params object[] events)
	{
		// Replaces the whole file; tests call it mid-run and then retry to load the new events.
		File.WriteAllText(Path.Combine(folder, "data.json"), JsonConvert.SerializeObject(new { Cats, Events = events }));
	}

	public string Do(string command)
	{
		Screen = Device.Run(command);
		// Any error or crash text fails the test at the command that caused it.
		Assert.DoesNotContain("error:", Screen);
		Assert.DoesNotContain("crash:", Screen);
		return Screen;
	}

	public static object Cat(int id, string name, int order)
	{
		return new { id, catName = name, ordNumber = order, catUrl = "http://img/cat" + id + ".png" };
	}

	// An event on the day offset days from today, in the given year; categories by id.
	public static object Event(int id, int offset, int year, string title, string description = "What happened.", params int[] cats)
	{
		// Keeps today-plus-offset's month and day but the given year: offset -1 with year 1948
		// gives yesterday's date in 1948. Categories picks Cats by position i+1, so 1 selects
		// Science.
		var day = Today.AddDays(offset);
		return new
		{
			id = id.ToString(), date = new DateTime(year, day.Month, day.Day), title, shortTitle = "Short " + title, description,
			photoUrl = "http://img/photo" + id + ".jpg", miniPhotoUrl = "http://img/mini" + id + ".jpg", shareUrl = "http://share/" + id,
			Categories = Cats.Where((cat, i) => cats.Contains(i + 1)).ToArray()
		};
	}

	public static string Day(int offset)
	{
		return Today.AddDays(offset).ToString("M", US);
	}

	public void Dispose()
	{
		server?.StopAsync().Wait();
		Directory.Delete(folder, true);
	}
}
