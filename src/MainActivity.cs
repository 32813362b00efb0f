/*
 * Serves as the launcher screen. It holds a pager of three fragments that MainFragment builds by
 * position, and a menu search box that opens SearchActivity with the submitted text. A menu item
 * opens SettingsActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace KeepInCalendar
{
	[Activity(Label = "KeepIn Calendar", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : BaseActivity
	{
		protected override int LayoutResource
		{
			get { return Resource.Layout.activity_main; }
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Pages 0, 1 and 2 are today's events, categories and favourites.
			var pager = FindViewById<ViewPager>(Resource.Id.pager);
			// A FragmentPagerAdapter calls GetItem only for a page it has not created yet and
			// reuses the kept fragment afterwards.
			pager.Adapter = new MainPagerAdapter(SupportFragmentManager);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.main_menu, menu);
			// The search item's action view comes back as a Java object, so JavaCast is needed to
			// use it as the support SearchView.
			var searchView = MenuItemCompat.GetActionView(menu.FindItem(Resource.Id.search)).JavaCast<SearchView>();
			searchView.QueryTextSubmit += (sender, e) => {
				var intent = new Intent(this, typeof(SearchActivity));
				intent.PutExtra("Query", e.Query);
				StartActivity(intent);
				// Marking the event handled stops the SearchView's own submit handling, so the
				// query reaches the next screen only through the Query extra.
				e.Handled = true;
			};

			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.menu_about)
			{
				StartActivity(new Intent(this, typeof(SettingsActivity)));
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		class MainPagerAdapter : FragmentPagerAdapter
		{
			public MainPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
			{
			}

			public override int Count
			{
				// Three pages, at positions 0 to 2, as listed in OnCreate.
				get { return 3; }
			}

			public override Android.Support.V4.App.Fragment GetItem(int position)
			{
				return MainFragment.NewInstance(position);
			}
		}
	}
}
