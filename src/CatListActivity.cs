/*
 * Shows the events of one category that arrives as JSON, loads them through a view model kept in a
 * static field, and lists them with CatPageListViewAdapter. A tap opens DetailActivity with the
 * tapped event serialized to JSON. A long press opens a context menu whose item ids are array
 * indexes; the chosen index shares the event, inserts it into the device calendar as a yearly
 * all-day entry, or adds it to favourites. Every handler indexes into the same view model list the
 * adapter was built from, so positions line up. A banner ad is added and paused and resumed with
 * the activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using KeepInCalendar;
using KeepInCalendar.ViewModels;
using Java.Lang;
using Java.Util;

using Newtonsoft.Json;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Provider;

namespace KeepInCalendar
{
	[Activity(Label= "CatListActivity", ScreenOrientation = ScreenOrientation.Portrait)]            
	public class CatListActivity : BaseActivity
	{
		Cat selectedCat;
		/// <summary>
		/// Created lazily by ViewModel and shared by every instance of this activity while the
		/// process lives; the loaded category list is kept here, not in the activity.
		/// </summary>
		static EventModel viewModel;
		ListView catListView;
		ProgressBar progressBar;
		LinearLayout noInternetPanel;
		Button tryAgainButton;
		/// <summary>
		/// Set when a context menu opens and read by the handler of whichever menu item is chosen
		/// afterwards.
		/// </summary>
		Event SelectedEvent;
		/// <summary>
		/// Calendar id from the launching intent, -1 when the extra is missing.
		/// </summary>
		int _calId;
		AdView _bannerad;

		protected override int LayoutResource
		{
			get { return Resource.Layout.DetailCategory; }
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

			// The category's id drives the load, and its catName titles the action bar and the
			// tracked page name.
			string strJson = Intent.GetStringExtra("SelectedCategory") ?? "Data not available";
			selectedCat = JsonConvert.DeserializeObject<Cat>(strJson);

			catListView = FindViewById<ListView> (Resource.Id.dt_catlist_listView);
			catListView.ItemClick += CatListView_ItemClick;
			RegisterForContextMenu (catListView);
			progressBar = FindViewById<ProgressBar> (Resource.Id.progress_spinner_catlist);
			SupportActionBar.Title = selectedCat.catName;

			_calId = Intent.GetIntExtra ("calId", -1);

			tryAgainButton = FindViewById<Button> (Resource.Id.tryAgainButton);
			noInternetPanel = FindViewById<LinearLayout> (Resource.Id.noInternetPanel);

			// A retry shows the spinner and hides the empty panel before reloading, which is the
			// same state the first load starts in.
			tryAgainButton.Click += (sender, e) => {
				progressBar.Visibility = ViewStates.Visible;
				noInternetPanel.Visibility = ViewStates.Gone;
				LoadCategoryList ();
			};

			LoadCategoryList ();

			_bannerad = AdWrapper.ConstructStandardBanner (this, AdSize.SmartBanner, "YOUR_CATLIST_AD_UNIT_ID");
			AdWrapper.CustomBuild (_bannerad);

			LinearLayout _adview = FindViewById<LinearLayout> (Resource.Id.catListAd);
			_adview.AddView (_bannerad);
			GAService.GetGASInstance ().Track_App_Page ("Category List Page - " + selectedCat.catName);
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
			// LayerDrawable draws layers in array order, so the transparent layer on top leaves
			// the solid colour showing.
			Drawable ActionBarDrawable = new ColorDrawable(Resources.GetColor(Android.Resource.Color.Transparent));
			LayerDrawable ld = new LayerDrawable (new[] { colorDrawable, ActionBarDrawable });
			SupportActionBar.SetBackgroundDrawable (ld);
		}

		async void LoadCategoryList ()
		{
			// Execution resumes here on the UI thread after the load, so the views below can be
			// changed directly. An empty list is treated the same as a failed load and shows the
			// panel with the retry button.
			await ViewModel.LoadCategoryList (selectedCat.id);
			progressBar.Visibility = ViewStates.Gone;
			noInternetPanel = FindViewById<LinearLayout> (Resource.Id.noInternetPanel);

			if (ViewModel.CategoryList.Events.Count == 0) {
				noInternetPanel.Visibility = ViewStates.Visible;
			} else {
				noInternetPanel.Visibility = ViewStates.Gone;

				catListView.Adapter = null;
				CatPageListViewAdapter adapter = new CatPageListViewAdapter (this, ViewModel.CategoryList.Events);
				catListView.Adapter = adapter;
			}

		}

		void CatListView_ItemClick (object sender, ListView.ItemClickEventArgs e)
		{
			Event EventClicked = ViewModel.CategoryList.Events [e.Position];
			string ModelString = JsonConvert.SerializeObject(EventClicked);

			//Move to DetailActivity
			Intent IntentDetailActivity = new Intent(Android.App.Application.Context, typeof(DetailActivity));
			IntentDetailActivity.PutExtra("SelectedEvent", ModelString);
			this.StartActivity(IntentDetailActivity);
		}

		public override void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			if (v.Id == Resource.Id.dt_catlist_listView) {
				var info = (AdapterView.AdapterContextMenuInfo)menuInfo;

				SelectedEvent = ViewModel.CategoryList.Events [info.Position];

				menu.SetHeaderTitle (SelectedEvent.shortTitle);
				// Item ids are the array indexes, so cases 0, 1 and 2 in OnContextItemSelected
				// depend on the order of the entries in this string array.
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
			// At most the first 200 characters of the description are kept: a 350-character text
			// is cut to 200, and a 50-character text stays whole. The ellipsis and share link are
			// appended either way.
			shareIntent.PutExtra(Intent.ExtraText, SelectedEvent.description.Substring(0, System.Math.Min(200, SelectedEvent.description.Length)) + "... \n\nMore: " + SelectedEvent.shareUrl);

			StartActivity(Intent.CreateChooser(shareIntent, SelectedEvent.title));
		}

		void ExportEvent (){
			Intent intent = new Intent (Intent.ActionInsert)
				.SetData (ContentUris.WithAppendedId(CalendarContract.Events.ContentUri, _calId));

			intent.SetData (CalendarContract.Events.ContentUri);
			DateTime now = DateTime.Now;
			// The time is cut to midnight so that an event falling on today's date is not pushed a
			// year ahead.
			now = new DateTime (now.Year, now.Month, now.Day, 0, 0, 0);
			DateTime eventDate = SelectedEvent.date;
			// Moves the stored date into the current year and, if that day has already passed,
			// into the next one. With today in month 6, an event in month 3 lands next year and
			// one in month 8 stays this year. AddYears turns 29 February into 28 February in a
			// non-leap year.
			int yearDifference = now.Year - eventDate.Year;
			eventDate = eventDate.AddYears (yearDifference); // move to current year

			if (eventDate < now) {
				eventDate = eventDate.AddYears (1);
			}

			intent.PutExtra ("beginTime", Common.DateTimeToMillis (eventDate));
			intent.PutExtra ("allDay", true);
			intent.PutExtra ("title", SelectedEvent.title);
			intent.PutExtra ("description", SelectedEvent.description.Substring(0, System.Math.Min(200, SelectedEvent.description.Length)) + "... \n\nMore: " + SelectedEvent.shareUrl);
			// This iCalendar recurrence rule makes the calendar entry repeat every year from
			// beginTime.
			intent.PutExtra ("rrule", "FREQ=YEARLY");
			this.StartActivity (intent);
		}

	}
}
