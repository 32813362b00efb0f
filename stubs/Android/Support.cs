// Stand-in for the Android support library (Android.Support.V4.App, Android.Support.V4.View,
// Android.Support.V7.App, Android.Support.V7.Widget): support fragments, the pager, the app bar.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	public class Fragment : Java.Lang.Object, View.IOnCreateContextMenuListener
	{
		public Bundle Arguments { get; set; }
		public Fragment TargetFragment { get; private set; }
		public FragmentActivity Activity { get; internal set; }
		public Context Context => Activity;
		public Resources Resources => Activity.Resources;
		public FragmentManager FragmentManager { get; internal set; }
		public View View { get; internal set; }
		public bool UserVisibleHint { get; set; } = true;
		public bool IsMenuVisible { get; private set; } = true;

		public virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnResume()
		{
		}

		public virtual void OnPause()
		{
		}

		public virtual void SetMenuVisibility(bool menuVisible)
		{
			IsMenuVisible = menuVisible;
		}

		public void SetTargetFragment(Fragment fragment, int requestCode)
		{
			TargetFragment = fragment;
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

		public void StartActivity(Intent intent)
		{
			Activity.StartActivity(intent);
		}
	}

	public class DialogFragment : Fragment
	{
		public virtual Dialog OnCreateDialog(Bundle savedState)
		{
			return new Dialog();
		}

		public void Show(FragmentManager manager, string tag)
		{
			manager.Add(this);
			var dialog = OnCreateDialog(null);
			dialog.Dismissed = () => manager.Fragments.Remove(this);
			dialog.Show();
		}
	}

	public class FragmentManager
	{
		internal readonly FragmentActivity Activity;
		internal readonly List<Fragment> Fragments = new List<Fragment>();

		internal FragmentManager(FragmentActivity activity)
		{
			Activity = activity;
		}

		internal void Add(Fragment fragment)
		{
			fragment.Activity = Activity;
			fragment.FragmentManager = this;
			Fragments.Add(fragment);
		}

		// Brings an added fragment up to the activity's state and returns its view.
		internal View Attach(Fragment fragment, ViewGroup container)
		{
			Add(fragment);
			fragment.OnCreate(null);
			fragment.View = fragment.OnCreateView(Activity.LayoutInflater, container, null);
			if (Activity.IsResumed)
				fragment.OnResume();

			return fragment.View;
		}
	}

	public class FragmentActivity : Android.App.Activity
	{
		public FragmentActivity()
		{
			SupportFragmentManager = new FragmentManager(this);
		}

		public FragmentManager SupportFragmentManager { get; }

		// A context item the activity leaves goes to each fragment until one takes it.
		internal override bool DispatchContextItemSelected(IMenuItem item)
		{
			return base.DispatchContextItemSelected(item) || SupportFragmentManager.Fragments.ToList().Any(fragment => fragment.OnContextItemSelected(item));
		}

		internal override void Resume()
		{
			base.Resume();
			SupportFragmentManager.Fragments.ToList().ForEach(fragment => fragment.OnResume());
		}

		internal override void Pause()
		{
			SupportFragmentManager.Fragments.ToList().ForEach(fragment => fragment.OnPause());
			base.Pause();
		}
	}

	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		internal readonly FragmentManager FragmentManager;

		protected FragmentPagerAdapter(FragmentManager fm)
		{
			FragmentManager = fm;
		}

		public abstract Fragment GetItem(int position);
	}
}

namespace Android.Support.V4.View
{
	using Fragment = Android.Support.V4.App.Fragment;
	using View = Android.Views.View;

	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
	}

	// Keeps every page of its adapter alive; the current page has its menu visible and the user's
	// visible hint, the others not.
	public class ViewPager : ViewGroup
	{
		readonly List<Fragment> pages = new List<Fragment>();
		readonly List<View> pageViews = new List<View>();
		PagerAdapter adapter;
		int currentItem;

		public ViewPager(Context context) : base(context)
		{
		}

		internal override IEnumerable<View> Children => pageViews;
		internal View CurrentView => pageViews.ElementAtOrDefault(currentItem);

		// The pages are made at the next layout pass, after the activity's current work.
		public PagerAdapter Adapter
		{
			get { return adapter; }
			set
			{
				adapter = value;
				Device.Post(Populate);
			}
		}

		public int CurrentItem
		{
			get { return currentItem; }
			set
			{
				if (value < 0 || value >= pages.Count)
					throw new ArgumentException("no page " + value);

				SetPrimary(pages[currentItem], false);
				currentItem = value;
				SetPrimary(pages[currentItem], true);
			}
		}

		static void SetPrimary(Fragment page, bool primary)
		{
			page.SetMenuVisibility(primary);
			page.UserVisibleHint = primary;
		}

		void Populate()
		{
			var fragments = (FragmentPagerAdapter)adapter;
			for (int i = 0; i < adapter.Count; i++)
			{
				pages.Add(fragments.GetItem(i));
				SetPrimary(pages[i], false);
			}

			SetPrimary(pages[currentItem], true);
			pages.ForEach(page => pageViews.Add(fragments.FragmentManager.Attach(page, this)));
		}
	}

	public static class ViewCompat
	{
		public static void SetElevation(View view, float elevation)
		{
			view.Elevation = elevation;
		}
	}

	public static class MenuItemCompat
	{
		public static View GetActionView(IMenuItem item)
		{
			return item.ActionView;
		}
	}
}

namespace Android.Support.V7.App
{
	public class AppCompatActivity : FragmentActivity
	{
		public ActionBar SupportActionBar { get; private set; }

		// The toolbar shows the activity's label until the app sets a title.
		public void SetSupportActionBar(Toolbar toolbar)
		{
			toolbar.Title = GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
			SupportActionBar = new ActionBar(toolbar);
		}
	}

	public class ActionBar
	{
		readonly Toolbar toolbar;

		internal ActionBar(Toolbar toolbar)
		{
			this.toolbar = toolbar;
		}

		public string Title
		{
			get { return toolbar.Title; }
			set { toolbar.Title = value; }
		}

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
		{
			toolbar.HomeAsUp = showHomeAsUp;
		}

		// The up arrow that SetDisplayHomeAsUpEnabled shows is clickable already.
		public void SetHomeButtonEnabled(bool enabled)
		{
		}

		public void SetBackgroundDrawable(Drawable d)
		{
			toolbar.SetBackgroundDrawable(d);
		}
	}
}

namespace Android.Support.V7.Widget
{
	using Menu = Android.Views.Menu;

	public class Toolbar : ViewGroup
	{
		internal readonly Menu Menu = new Menu();
		internal bool HomeAsUp;

		public Toolbar(Context context) : base(context)
		{
		}

		public string Title { get; set; }
		public string Subtitle { get; set; }
		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public void InflateMenu(int resId)
		{
			new MenuInflater(Context).Inflate(resId, Menu);
		}

		internal void PerformMenuItemClick(IMenuItem item)
		{
			MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
		}

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs(IMenuItem item)
			{
				Item = item;
			}

			public IMenuItem Item { get; }
			public bool Handled { get; set; }
		}
	}

	public class SearchView : Android.Views.View
	{
		public SearchView(Context context) : base(context)
		{
		}

		public string Query { get; private set; }
		public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

		public void SetQuery(string query, bool submit)
		{
			Query = query;
			// As the support library's SearchView does, a query blank once trimmed is not submitted.
			if (submit && !string.IsNullOrWhiteSpace(query))
				QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(query));
		}

		// The console device has no keyboard to hide.
		public void ClearFocus()
		{
		}

		public class QueryTextSubmitEventArgs : EventArgs
		{
			public QueryTextSubmitEventArgs(string query)
			{
				Query = query;
			}

			public string Query { get; }
			public bool Handled { get; set; }
		}
	}
}
