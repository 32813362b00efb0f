// Stand-in for the Android host's activities, dialogs, framework fragments and preferences
// (Android.App, Android.Preferences). The host (Android.Host.Device) drives their lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Application : Context
	{
		public static Context Context { get; internal set; }
	}

	public class Activity : Context, View.IOnCreateContextMenuListener
	{
		FragmentManager fragmentManager;
		internal View ContentView;
		internal Menu OptionsMenu;
		internal bool IsResumed;

		public Intent Intent { get; set; }
		public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));
		public MenuInflater MenuInflater => new MenuInflater(this);
		public LayoutInflater LayoutInflater => LayoutInflater.From(this);

		/// <summary>
		/// OnCreate does nothing in this stub, unlike Android, whose activity throws
		/// SuperNotCalledException when a subclass skips the base call.
		/// </summary>
		protected internal virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected internal virtual void OnResume()
		{
		}

		protected internal virtual void OnPause()
		{
		}

		public void SetContentView(int layoutResID)
		{
			ContentView = LayoutInflater.Inflate(layoutResID, null);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ContentView.FindViewById<T>(id);
		}

		public virtual bool OnCreateOptionsMenu(IMenu menu)
		{
			return true;
		}

		public virtual bool OnOptionsItemSelected(IMenuItem item)
		{
			return false;
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public void Finish()
		{
			Device.Finish(this);
		}

		public void RegisterForContextMenu(View view)
		{
			view.ContextMenuOwner = this;
		}

		public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
		}

		public virtual bool OnContextItemSelected(IMenuItem item)
		{
			return false;
		}

		internal virtual bool DispatchContextItemSelected(IMenuItem item)
		{
			return OnContextItemSelected(item);
		}

		internal virtual void Resume()
		{
			IsResumed = true;
			OnResume();
		}

		internal virtual void Pause()
		{
			IsResumed = false;
			OnPause();
		}
	}

	public class Dialog : Java.Lang.Object
	{
		internal Action Dismissed;

		public void Show()
		{
			Device.ShowDialog(this);
		}

		public void Dismiss()
		{
			Device.DismissDialog(this);
			Dismissed?.Invoke();
		}
	}

	public class DatePickerDialog : Dialog
	{
		readonly Context context;
		readonly IOnDateSetListener listener;
		internal readonly DateTime Date;

		public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth)
		{
			this.context = context;
			this.listener = listener;
			Date = new DateTime(year, month + 1, dayOfMonth);
		}

		// The user picks a date and accepts it: the listener gets a zero-based month.
		internal void Pick(DateTime date)
		{
			listener.OnDateSet(new DatePicker(context), date.Year, date.Month - 1, date.Day);
			Dismiss();
		}

		public override string ToString()
		{
			return "date picker on " + Date.ToString("yyyy-MM-dd");
		}

		public interface IOnDateSetListener
		{
			void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
		}
	}

	public class Fragment : Java.Lang.Object
	{
		public Activity Activity { get; internal set; }

		public virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public void StartActivity(Intent intent)
		{
			Activity.StartActivity(intent);
		}
	}

	public class FragmentManager
	{
		readonly Activity activity;
		internal readonly List<Fragment> Fragments = new List<Fragment>();

		internal FragmentManager(Activity activity)
		{
			this.activity = activity;
		}

		public FragmentTransaction BeginTransaction()
		{
			return new FragmentTransaction(this);
		}

		internal void Replace(int containerViewId, Fragment fragment)
		{
			var container = activity.FindViewById<ViewGroup>(containerViewId);
			// Replace drops every fragment the manager holds and calls only OnCreate and
			// OnCreateView. Android removes only the fragments in that container and runs the rest
			// of their lifecycle.
			Fragments.Clear();
			Fragments.Add(fragment);
			fragment.Activity = activity;
			fragment.OnCreate(null);
			var view = fragment.OnCreateView(activity.LayoutInflater, container, null);
			container.RemoveAllViews();
			if (view != null)
				container.AddView(view);
		}
	}

	// Committed transactions run on the main thread after the current work, as on Android.
	public class FragmentTransaction
	{
		readonly FragmentManager manager;
		readonly List<Action> operations = new List<Action>();

		internal FragmentTransaction(FragmentManager manager)
		{
			this.manager = manager;
		}

		public FragmentTransaction Replace(int containerViewId, Fragment fragment)
		{
			operations.Add(() => manager.Replace(containerViewId, fragment));
			return this;
		}

		public int Commit()
		{
			Device.Post(() => operations.ForEach(operation => operation()));
			// Commit always gives 0 in this stub, unlike Android, which gives a negative number
			// when the transaction was not added to the back stack.
			return 0;
		}
	}
}

namespace Android.Preferences
{
	public class Preference
	{
		public string Title { get; internal set; }
	}

	public class PreferenceScreen : Preference
	{
		internal readonly List<Preference> Preferences = new List<Preference>();
	}

	// Shows each Preference of the screen's XML by its title; a tap calls OnPreferenceTreeClick.
	public class PreferenceFragment : Android.App.Fragment
	{
		internal PreferenceScreen Screen;

		public void AddPreferencesFromResource(int preferencesResId)
		{
			Screen = new PreferenceScreen();
			// Only elements named Preference are read, and only their titles are kept. Android
			// also inflates other preference kinds, such as CheckBoxPreference, with their keys
			// and settings.
			Screen.Preferences.AddRange(Device.App.Xml("layout", "Layout", preferencesResId).Descendants()
				.Where(element => element.Name.LocalName == "Preference")
				.Select(element => new Preference { Title = AppPackage.Attr(element, "title") }));
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var list = new LinearLayout(Activity);
			foreach (var preference in Screen.Preferences)
				list.AddView(new TextView(Activity) { Text = preference.Title });

			return list;
		}

		public virtual bool OnPreferenceTreeClick(PreferenceScreen preferenceScreen, Preference preference)
		{
			return false;
		}
	}
}
