/*
 * Runs a keyword search for events and lists the results with CatPageListViewAdapter. The first
 * query comes from the launching intent. Later queries come from the action bar search box, which
 * is expanded and prefilled with the current query; each submit stores the new query, shows the
 * spinner and reloads. Results live in a view model kept in a static field, and the tap, context
 * menu, share and export handlers all index into that result list, so they act on the latest
 * search. The no-internet panel is reused as a no-results message with its retry button hidden.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using KeepInCalendar;
using KeepInCalendar.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace KeepInCalendar
{
	[Activity(Label = "Search", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SearchActivity : BaseActivity
	{
		ListView searchListView;
		ProgressBar progressBar;
		Event SelectedEvent;
		/// <summary>
		/// Created lazily by ViewModel and shared by every instance of this activity. It is a
		/// separate field from the one in the category list screen.
		/// </summary>
		static EventModel viewModel;
		/// <summary>
		/// Holds the current search text. It is set from the Query extra, replaced on each submit,
		/// and read by the load and the title.
		/// </summary>
		string Query;
		LinearLayout noInternetPanel;
		Button tryAgainButton;
		int _calId;
		AdView _bannerad;

		protected override int LayoutResource
		{
			get { return Resource.Layout.SearchActivitys; }
		}

		public static EventModel ViewModel
		{
			get
			{
				if (viewModel == null)
				{
					viewModel = new EventModel();
				}

				return viewModel;
			}
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetHomeButtonEnabled (true);
			ChangeColor (Resources.GetColor(Resource.Color.blue_500));

			Query = Intent.GetStringExtra("Query") ?? "Data not available";

			searchListView = FindViewById<ListView> (Resource.Id.searchListView);
			searchListView.ItemClick += SearchListView_ItemClick;
			RegisterForContextMenu (searchListView);
			progressBar = FindViewById<ProgressBar> (Resource.Id.progress_spinner_searchpage);
			_calId = Intent.GetIntExtra ("calId", -1);
			SupportActionBar.Title = "Search: '" + Query + "'";

			tryAgainButton = FindViewById<Button> (Resource.Id.tryAgainButton);
			noInternetPanel = FindViewById<LinearLayout> (Resource.Id.noInternetPanel);

			// Without the retry button the panel only tells the user to change keywords, and the
			// text below replaces its default wording.
			tryAgainButton.Visibility = ViewStates.Gone;

			TextView warning = FindViewById<TextView> (Resource.Id.noInternetPanel_textView);
			warning.Text = "No result...\nTry again with different keywords.";
				
			LoadSearchList ();

			_bannerad = AdWrapper.ConstructStandardBanner (this, AdSize.SmartBanner, "YOUR_SEARCH_AD_UNIT_ID");
			AdWrapper.CustomBuild (_bannerad);

			LinearLayout _adview = FindViewById<LinearLayout> (Resource.Id.catListAd);
			_adview.AddView (_bannerad);
			GAService.GetGASInstance ().Track_App_Page ("Search Page - " + Query);
		}

		protected override void OnResume ()
		{
			if (_bannerad != null) {
				_bannerad.Resume ();
			}

			base.OnResume ();
		}

		protected override void OnPause ()
		{
			if (_bannerad != null) {
				_bannerad.Pause ();
			}

			base.OnPause ();
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			this.MenuInflater.Inflate (Resource.Menu.main_menu, menu);
			var searchItem = menu.FindItem(Resource.Id.search);
			var searchView = MenuItemCompat.GetActionView (searchItem);
			var _searchView = searchView.JavaCast<Android.Support.V7.Widget.SearchView> ();
			// The search box is opened and filled with the current query without submitting it,
			// and focus is cleared so that it does not hold input.
			searchItem.ExpandActionView ();
			_searchView.SetQuery (Query, false);
			_searchView.ClearFocus ();

			// On submit, the list and panel are hidden and the spinner is shown until
			// LoadSearchList switches them back. Setting Handled marks the submit as dealt with by
			// this handler.
			_searchView.QueryTextSubmit += (sender, e) => {
				Query = e.Query;
				SupportActionBar.Title = "Search: '" + Query + "'";
				noInternetPanel.Visibility = ViewStates.Gone;
				searchListView.Visibility = ViewStates.Gone;
				progressBar.Visibility = ViewStates.Visible;
				LoadSearchList();
				_searchView.ClearFocus ();
				e.Handled = true;
			};

			return true;
		}

		async void LoadSearchList ()
		{
			// After the await, an empty result hides the list and shows the panel. Otherwise a
			// fresh adapter is built over the new results and the list is shown again.
			await ViewModel.LoadEventsBySearch (Query);
			progressBar.Visibility = ViewStates.Gone;
			if (ViewModel.EventBySearch.Events.Count == 0) {
				searchListView.Visibility = ViewStates.Gone;
				noInternetPanel.Visibility = ViewStates.Visible;
			} else {
				searchListView.Adapter = null;
				CatPageListViewAdapter adapter = new CatPageListViewAdapter (this, ViewModel.EventBySearch.Events);
				searchListView.Adapter = adapter;
				noInternetPanel.Visibility = ViewStates.Gone;
				searchListView.Visibility = ViewStates.Visible;
			}

		}

		void SearchListView_ItemClick (object sender, ListView.ItemClickEventArgs e)
		{
			// Position indexes the result list the adapter was built from.
			Event EventClicked = ViewModel.EventBySearch.Events[e.Position];
			string ModelString = JsonConvert.SerializeObject(EventClicked);

			//Move to DetailActivity
			Intent IntentDetailActivity = new Intent(Android.App.Application.Context, typeof(DetailActivity));
			IntentDetailActivity.PutExtra("SelectedEvent", ModelString);
			this.StartActivity(IntentDetailActivity);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
			case Android.Resource.Id.Home:
				OnBackPressed ();
				return true;

			default:
				return base.OnOptionsItemSelected (item);
			}
		}

		private void ChangeColor(Android.Graphics.Color newColor)
		{
			// Change color of the action bar
			Drawable colorDrawable = new ColorDrawable (newColor);
			Drawable ActionBarDrawable = new ColorDrawable(Resources.GetColor(Android.Resource.Color.Transparent));
			LayerDrawable ld = new LayerDrawable (new[] { colorDrawable, ActionBarDrawable });
			SupportActionBar.SetBackgroundDrawable (ld);
		}

		public override void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			if (v.Id == Resource.Id.searchListView) {
				var info = (AdapterView.AdapterContextMenuInfo)menuInfo;

				SelectedEvent = ViewModel.EventBySearch.Events [info.Position];

				menu.SetHeaderTitle (SelectedEvent.shortTitle);
				// Menu item ids are the array indexes, so the cases 0, 1 and 2 below rely on the
				// order of this string array: share, export, add to favourites.
				string[] menuItems = Resources.GetStringArray (Resource.Array.menu);
				for (int i = 0; i < menuItems.Length; i++) {
					string itemStr = menuItems [i];
					menu.Add (0, i, i, itemStr);
				}
			}
		}

		public override bool OnContextItemSelected (IMenuItem item)
		{
			int menuItemIndex = item.ItemId;

			switch (menuItemIndex) {
			case 0:
				ShareEvent ();
				break;
			case 1:
				ExportEvent ();
				break;
			case 2:
				ViewModel.AddToFavorites (SelectedEvent, Android.App.Application.Context);
				break;
			}

			return true;
		}

		void ShareEvent(){
			var shareIntent = new Intent();
			shareIntent.SetAction(Intent.ActionSend);
			shareIntent.SetType("text/plain");
			shareIntent.PutExtra(Intent.ExtraSubject, SelectedEvent.title);
			// Keeps up to 200 characters of the description: 350 characters become 200, and 80
			// stay 80. The ellipsis and share link are added either way.
			shareIntent.PutExtra(Intent.ExtraText, SelectedEvent.description.Substring(0, System.Math.Min(200, SelectedEvent.description.Length)) + "... \n\nMore: " + SelectedEvent.shareUrl);

			StartActivity(Intent.CreateChooser(shareIntent, SelectedEvent.title));
		}

		void ExportEvent (){
			Intent intent = new Intent (Intent.ActionInsert)
				.SetData (ContentUris.WithAppendedId(CalendarContract.Events.ContentUri, _calId));

			intent.SetData (CalendarContract.Events.ContentUri);
			DateTime now = DateTime.Now;
			// Today at midnight, so an event dated today counts as not yet passed and stays in
			// this year.
			now = new DateTime (now.Year, now.Month, now.Day, 0, 0, 0);
			DateTime eventDate = SelectedEvent.date;
			// Shifts the event into the current year and, if that day is already behind today, one
			// year further. With today in month 6, an event in month 3 goes to next year and one
			// in month 9 stays.
			int yearDifference = now.Year - eventDate.Year;
			eventDate = eventDate.AddYears (yearDifference); // move to current year

			if (eventDate < now) {
				eventDate = eventDate.AddYears (1);
			}

			// The insert is an all-day entry starting on that date and repeating yearly by the
			// iCalendar rule, with the title and a shortened description prefilled.
			intent.PutExtra ("beginTime", Common.DateTimeToMillis (eventDate));
			intent.PutExtra ("allDay", true);
			intent.PutExtra ("title", SelectedEvent.title);
			intent.PutExtra ("description", SelectedEvent.description.Substring(0, System.Math.Min(200, SelectedEvent.description.Length)) + "... \n\nMore: " + SelectedEvent.shareUrl);
			intent.PutExtra ("rrule", "FREQ=YEARLY");
			this.StartActivity (intent);
		}

	}
}
