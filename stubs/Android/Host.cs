// The host side of the Android stand-in: it loads the app (in a load context of its own at each launch,
// as a new process), keeps its resources, activity stack and main thread, takes a user's commands
// and shows the screen as text. The console device (stubs/Device) and the tests call it alike.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Preferences;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
	public static class Device
	{
		static readonly StringBuilder log = new StringBuilder();
		static readonly List<Activity> stack = new List<Activity>();
		static MainLooper looper = new MainLooper();
		static Dialog dialog;
		static Menu contextMenu;
		internal static AppPackage App;

		// Starts the app's launcher activity. The device's home is homeFolder: the app's files folder
		// (Personal, which .NET takes as HOME/Documents) is its Documents folder.
		public static string Launch(string appAssemblyPath, string homeFolder)
		{
			Directory.CreateDirectory(Path.Combine(homeFolder, "Documents"));
			Environment.SetEnvironmentVariable("HOME", Path.GetFullPath(homeFolder));
			stack.Clear();
			log.Clear();
			looper = new MainLooper();
			dialog = null;
			contextMenu = null;
			App = new AppPackage(new AssemblyLoadContext(null).LoadFromAssemblyPath(Path.GetFullPath(appAssemblyPath)));
			Application.Context = new Application();
			var launcher = App.Assembly.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			return Do(() => StartActivity(new Intent(Application.Context, launcher)));
		}

		// One user command (see README); returns what happened, then the screen.
		public static string Run(string command)
		{
			var words = command.Trim().Split(' ', 2);
			var argument = words.Length > 1 ? words[1].Trim() : "";
			return Do(() =>
			{
				switch (words[0])
				{
					case "screen":
						break;
					case "page":
						Find<ViewPager>(null).CurrentItem = int.Parse(argument);
						break;
					case "tap":
						Find<View>(argument).PerformClick();
						break;
					case "item":
						Find<AdapterView>(ListName(argument)).PerformItemClick(Position(argument));
						break;
					case "hold":
						Hold(Find<AdapterView>(ListName(argument)), Position(argument));
						break;
					case "choose":
						Choose(int.Parse(argument));
						break;
					case "menu":
						Menu(argument);
						break;
					case "search":
						var searchItem = Top.OptionsMenu?.Items.FirstOrDefault(item => item.ActionView is SearchView) ?? throw new ArgumentException("no search on this screen");
						searchItem.ExpandActionView();
						((SearchView)searchItem.ActionView).SetQuery(argument, true);
						break;
					case "date":
						var picker = dialog as DatePickerDialog ?? throw new ArgumentException("no date picker is open");
						picker.Pick(DateTime.ParseExact(argument, "yyyy-MM-dd", CultureInfo.InvariantCulture));
						break;
					case "pref":
						var fragment = Top.FragmentManager.Fragments.OfType<PreferenceFragment>().FirstOrDefault() ?? throw new ArgumentException("no preferences on this screen");
						fragment.OnPreferenceTreeClick(fragment.Screen, fragment.Screen.Preferences.FirstOrDefault(p => p.Title == argument) ?? throw new ArgumentException("no preference " + argument));
						break;
					case "back":
						if (contextMenu != null)
							contextMenu = null;
						else if (dialog != null)
							dialog.Dismiss();
						else
							Top.OnBackPressed();
						break;
					default:
						throw new ArgumentException("unknown command " + words[0]);
				}
			});
		}

		static Activity Top => stack.LastOrDefault() ?? throw new ArgumentException("the app is closed");

		static string ListName(string argument) => argument.Split(' ')[0];

		static int Position(string argument) => int.Parse(argument.Split(' ').Last());

		static string Do(Action action)
		{
			try
			{
				// An exception out of the app is logged as a crash while the activity stack is
				// kept, unlike Android, which ends the process.
				looper.RunUntilIdle(action);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException)
			{
				log.AppendLine("error: " + e.Message);
			}
			catch (Exception e)
			{
				log.AppendLine("crash: " + e);
			}

			var text = log + Screen();
			log.Clear();
			return text;
		}

		internal static void Log(string line)
		{
			log.AppendLine(line);
		}

		internal static void Post(Action action)
		{
			looper.Post(action);
		}

		// An intent for one of the app's activities starts it after the current work; any other is
		// handed to another app, which this device only records.
		internal static void StartActivity(Intent intent)
		{
			if (intent.Component == null)
			{
				// Intents without a component are only logged, unlike Android, which resolves them
				// to another app's activity or shows a chooser.
				Log("intent to another app: " + intent.Describe("").Trim());
				return;
			}

			// The covered activity is paused and the new one is created and resumed in one posted
			// step, with its options menu built a step later. Android also calls OnStart and stops
			// the covered activity, which this stub does not.
			Post(() =>
			{
				if (stack.Count > 0)
					Top.Pause();
				var activity = (Activity)Activator.CreateInstance(intent.Component);
				activity.Intent = intent;
				stack.Add(activity);
				activity.OnCreate(null);
				activity.Resume();
				Post(() =>
				{
					var menu = new Menu();
					if (activity.OnCreateOptionsMenu(menu))
						activity.OptionsMenu = menu;
				});
			});
		}

		internal static void Finish(Activity activity)
		{
			if (activity.IsResumed)
				activity.Pause();
			// The activity leaves the stack at once, unlike Android, which finishes it later and
			// also calls OnStop and OnDestroy.
			stack.Remove(activity);
			if (stack.Count > 0 && !Top.IsResumed)
				Top.Resume();
		}

		internal static void ShowDialog(Dialog shown)
		{
			dialog = shown;
		}

		internal static void DismissDialog(Dialog dismissed)
		{
			if (dialog == dismissed)
				dialog = null;
		}

		static void Hold(AdapterView list, int position)
		{
			var menu = new Menu { Info = new AdapterView.AdapterContextMenuInfo(list.Row(position), position, list.Adapter.GetItemId(position)) };
			list.ContextMenuOwner?.OnCreateContextMenu(menu, list, menu.Info);
			// An empty context menu is reported as an error here, unlike Android, which simply
			// shows no menu.
			if (menu.Items.Count == 0)
				throw new ArgumentException("no context menu on this list");

			contextMenu = menu;
		}

		static void Choose(int position)
		{
			var item = contextMenu?.Items.ElementAtOrDefault(position) ?? throw new ArgumentException("no context menu item " + position);
			contextMenu = null;
			Top.DispatchContextItemSelected(item);
		}

		// An options menu item, a toolbar's menu item, or "home", the up arrow.
		static void Menu(string name)
		{
			if (name == "home")
			{
				if (!Visible(Top.ContentView).OfType<Toolbar>().Any(toolbar => toolbar.HomeAsUp))
					throw new ArgumentException("no up arrow on this screen");

				Top.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home, "Up", null));
				return;
			}

			var id = App.Id(name);
			var item = Top.OptionsMenu?.FindItem(id);
			if (item != null)
			{
				Top.OnOptionsItemSelected(item);
				return;
			}

			var owner = Visible(Top.ContentView).OfType<Toolbar>().FirstOrDefault(toolbar => toolbar.Menu.FindItem(id) != null) ?? throw new ArgumentException("no menu item " + name + " on this screen");
			owner.PerformMenuItemClick(owner.Menu.FindItem(id));
		}

		// The views shown: visible ones, and of a pager only its current page.
		static IEnumerable<View> Visible(View view)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return Enumerable.Empty<View>();

			var children = view is ViewPager pager ? new[] { pager.CurrentView } : view.Children;
			return new[] { view }.Concat(children.SelectMany(Visible));
		}

		static T Find<T>(string idName) where T : View
		{
			return Visible(Top.ContentView).OfType<T>().FirstOrDefault(view => idName == null || App.IdName(view.Id) == idName)
				?? throw new ArgumentException("no " + (idName ?? typeof(T).Name) + " on this screen");
		}

		public static string Screen()
		{
			if (stack.Count == 0)
				return "(the app is closed)\n";

			var text = new StringBuilder("== " + Top.GetType().Name + "\n");
			if (Top.OptionsMenu is Menu options && options.Items.Count > 0)
				text.AppendLine("options menu: " + string.Join(", ", options.Items.Select(item => item.ActionView is SearchView search ? item.Title + (search.Query == null ? "" : " '" + search.Query + "'") : item.Title)));
			foreach (var view in Visible(Top.ContentView))
			{
				var line = Show(view);
				if (line != null)
					text.AppendLine(((App.IdName(view.Id) is string name ? name + ": " : "") + line).TrimEnd());
				if (view is AdapterView list && list.Adapter != null)
				{
					for (int i = 0; i < list.Adapter.Count; i++)
						text.AppendLine("  " + i + ". " + string.Join(" | ", Visible(list.Row(i)).Select(Show).Where(shown => shown != null)));
				}
			}

			if (dialog != null)
				text.AppendLine("dialog: " + dialog);
			if (contextMenu != null)
				text.AppendLine("context menu: " + contextMenu.HeaderTitle + string.Concat(contextMenu.Items.Select((item, i) => "\n  " + i + ". " + item.Title)));

			return text.ToString();
		}

		static string Show(View view)
		{
			switch (view)
			{
				case Toolbar toolbar:
					return (toolbar.HomeAsUp ? "< " : "") + toolbar.Title + (toolbar.Subtitle == null ? "" : " - " + toolbar.Subtitle)
						+ (toolbar.Menu.Items.Count == 0 ? "" : "  [" + string.Join(", ", toolbar.Menu.Items.Select(item => item.Title)) + "]");
				case Button button:
					return "[" + button.Text + "]";
				case TextView textView:
					return textView.Text;
				case ImageView image:
					return image.ImageUrl == null ? null : "image " + image.ImageUrl;
				case ProgressBar _:
					return "(loading)";
				case AdView ad:
					return "ad banner " + ad.AdUnitId + (ad.Requested ? ": no ad served" : "");
				case AdapterView list:
					return list.Adapter == null ? "(no list)" : list.Adapter.Count + " rows";
				case ViewPager pager:
					return "page " + pager.CurrentItem + " of " + pager.Adapter?.Count;
				default:
					return view.Id == 0 ? null : "";
			}
		}
	}

	// The app's main thread, as Android's main looper: posted work and the continuations of the app's
	// awaits run here, and each user action runs until the queue is empty and no async void is pending.
	sealed class MainLooper : SynchronizationContext
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		int pending;

		public override void Post(SendOrPostCallback d, object state)
		{
			queue.Add(() => d(state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			d(state);
		}

		public override void OperationStarted()
		{
			Interlocked.Increment(ref pending);
		}

		public override void OperationCompleted()
		{
			Interlocked.Decrement(ref pending);
		}

		public override SynchronizationContext CreateCopy()
		{
			return this;
		}

		internal void Post(Action action)
		{
			queue.Add(action);
		}

		internal void RunUntilIdle(Action action)
		{
			var outer = Current;
			SetSynchronizationContext(this);
			try
			{
				action();
				// The queue is drained only while a user command runs. While an async void is
				// still pending, it waits up to a minute for the next item, unlike Android's
				// looper, which runs all the time.
				while (queue.TryTake(out var next) || Volatile.Read(ref pending) > 0 && queue.TryTake(out next, TimeSpan.FromSeconds(60)))
					next();
				if (Volatile.Read(ref pending) > 0)
					throw new TimeoutException("the app is still busy after a minute");
			}
			finally
			{
				SetSynchronizationContext(outer);
			}
		}
	}

	// The app as installed: its assembly, resource ids (the app's Resource class), resource XML and manifest.
	sealed class AppPackage
	{
		internal readonly Assembly Assembly;
		internal readonly string PackageName, VersionName;
		internal readonly Android.Content.Res.Resources Resources = new Android.Content.Res.Resources();
		internal readonly Android.Content.PM.PackageManager PackageManager = new Android.Content.PM.PackageManager();
		readonly Dictionary<string, Dictionary<string, int>> ids;
		readonly List<XElement> values;

		internal AppPackage(Assembly assembly)
		{
			Assembly = assembly;
			ids = assembly.GetTypes().Single(type => type.Name == "Resource" && !type.IsNested).GetNestedTypes()
				.ToDictionary(kind => kind.Name, kind => kind.GetFields().Where(field => field.IsLiteral).ToDictionary(field => field.Name, field => (int)field.GetRawConstantValue()));
			var manifest = Load("Properties/AndroidManifest.xml").Root;
			PackageName = Attr(manifest, "package");
			VersionName = Attr(manifest, "versionName");
			values = assembly.GetManifestResourceNames().Where(name => name.StartsWith("Resources/values/")).SelectMany(name => Load(name).Root.Elements()).ToList();
		}

		internal static string Attr(XElement element, string localName)
		{
			return element.Attributes().FirstOrDefault(attribute => attribute.Name.LocalName == localName)?.Value;
		}

		// An id by its name, or by a reference such as "@+id/name".
		internal int Id(string name)
		{
			name = name.Substring(name.IndexOf('/') + 1);
			return ids["Id"].TryGetValue(name, out var id) ? id : throw new ArgumentException("no id named " + name);
		}

		internal string IdName(int id)
		{
			return id == 0 ? null : ids["Id"].FirstOrDefault(pair => pair.Value == id).Key;
		}

		string Name(string kind, int id)
		{
			return ids[kind].FirstOrDefault(pair => pair.Value == id).Key ?? throw new InvalidOperationException("no " + kind + " resource " + id);
		}

		// A layout (.axml or .xml) or menu file's root element.
		internal XElement Xml(string folder, string kind, int id)
		{
			var name = "Resources/" + folder + "/" + Name(kind, id);
			return Load(Assembly.GetManifestResourceInfo(name + ".axml") != null ? name + ".axml" : name + ".xml").Root;
		}

		internal XElement Value(string element, string kind, int id)
		{
			var name = Name(kind, id);
			return values.FirstOrDefault(value => value.Name.LocalName == element && Attr(value, "name") == name) ?? throw new InvalidOperationException("no " + element + " " + name);
		}

		XDocument Load(string name)
		{
			using (var stream = Assembly.GetManifestResourceStream(name) ?? throw new InvalidOperationException("no resource file " + name))
				return XDocument.Load(stream);
		}
	}
}
