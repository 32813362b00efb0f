// Stand-in for the Android host's content, package, resource, OS and graphics classes (Android.Content,
// Android.Content.PM, Android.Content.Res, Android.Net, Android.Provider, Android.OS, Android.Graphics).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Host;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public Resources Resources => Device.App.Resources;
		public string PackageName => Device.App.PackageName;
		public PackageManager PackageManager => Device.App.PackageManager;

		public void StartActivity(Intent intent)
		{
			Device.StartActivity(intent);
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionInsert = "android.intent.action.INSERT";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();
		internal string Action, Type;
		internal Android.Net.Uri Data;
		internal System.Type Component;

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent(Context packageContext, System.Type type)
		{
			// The packageContext argument is ignored in this stub, unlike Android, which takes the
			// component's package from it.
			Component = type;
		}

		public Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent PutExtra(string name, object value)
		{
			Extras[name] = value;
			return this;
		}

		public string GetStringExtra(string name)
		{
			return Extras.TryGetValue(name, out var value) ? value as string : null;
		}

		public int GetIntExtra(string name, int defaultValue)
		{
			return Extras.TryGetValue(name, out var value) && value is int number ? number : defaultValue;
		}

		public static Intent CreateChooser(Intent target, string title)
		{
			return new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
		}

		// One line for the action, data and type, then a line for each extra, nested intents indented.
		internal string Describe(string indent)
		{
			var text = indent + Action + (Data == null ? "" : " " + Data) + (Type == null ? "" : " type=" + Type) + "\n";
			foreach (var extra in Extras)
			{
				text += extra.Value is Intent inner
					? indent + "  " + extra.Key + ":\n" + inner.Describe(indent + "    ")
					: indent + "  " + extra.Key + " = " + (extra.Value is string[] list ? string.Join(", ", list) : Convert.ToString(extra.Value)).Replace("\n", "\\n") + "\n";
			}

			return text;
		}
	}

	public static class ContentUris
	{
		public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id)
		{
			return Android.Net.Uri.Parse(contentUri + "/" + id);
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Unspecified = -1,
		Portrait = 1
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1
	}

	public class PackageInfo
	{
		public string PackageName { get; internal set; }
		public string VersionName { get; internal set; }
	}

	// The device holds no app but this one.
	public class PackageManager
	{
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			if (packageName != Device.App.PackageName)
				throw new NameNotFoundException(packageName);

			return new PackageInfo { PackageName = packageName, VersionName = Device.App.VersionName };
		}

		public class NameNotFoundException : Exception
		{
			public NameNotFoundException(string name) : base(name)
			{
			}
		}
	}
}

namespace Android.Content.Res
{
	// Values from the app's Resources/values XML, looked up by the app's resource ids.
	public class Resources
	{
		public Color GetColor(int id)
		{
			// A color whose value refers to another resource fails to parse here, unlike Android,
			// which resolves the reference.
			return id == Android.Resource.Color.Transparent ? Color.Transparent : Color.ParseColor(Device.App.Value("color", "Color", id).Value.Trim());
		}

		public string[] GetStringArray(int id)
		{
			// Items that refer to string resources are returned as written, unlike Android, which
			// resolves them to their text.
			return Device.App.Value("string-array", "Array", id).Elements("item").Select(item => item.Value).ToArray();
		}
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return text;
		}
	}
}

namespace Android.Provider
{
	public static class CalendarContract
	{
		public static class Events
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");
		}
	}
}

namespace Android.OS
{
	public class Bundle
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void PutInt(string key, int value)
		{
			values[key] = value;
		}

		public int GetInt(string key)
		{
			// A value stored under another type throws InvalidCastException here, unlike Android,
			// which logs a warning and gives 0.
			return values.TryGetValue(key, out var value) ? (int)value : 0;
		}

		public void PutLong(string key, long value)
		{
			values[key] = value;
		}

		public long GetLong(string key)
		{
			return values.TryGetValue(key, out var value) ? (long)value : 0;
		}
	}

	// What this device says of itself.
	public static class Build
	{
		public static string Manufacturer => "Stand-in";
		public static string Model => "Console device";

		public static class VERSION
		{
			/// <summary>
			/// Fixed at API level 23 whatever the host.
			/// </summary>
			public static int SdkInt => 23;
			public static string Release => "6.0";
		}
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly uint argb;

		Color(uint argb)
		{
			this.argb = argb;
		}

		public static Color Transparent => new Color(0);

		// "#RRGGBB" or "#AARRGGBB".
		public static Color ParseColor(string colorString)
		{
			// Color names such as red, which Android accepts, fail here, because the first
			// character is always dropped and the rest is read as hex.
			var value = Convert.ToUInt32(colorString.Substring(1), 16);
			return new Color(colorString.Length == 7 ? value | 0xFF000000 : value);
		}

		public override string ToString()
		{
			return "#" + argb.ToString("X8");
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}

	public class LayerDrawable : Drawable
	{
		public LayerDrawable(Drawable[] layers)
		{
			Layers = layers;
		}

		public Drawable[] Layers { get; }
	}
}
