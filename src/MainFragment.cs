/*
 * Drives one page of a three-page screen, chosen by the position passed to NewInstance: 0 shows
 * events for a day with a toolbar for stepping between days, 1 lists categories, and 2 lists
 * favorites. All instances share one static EventModel, so data loaded by one page is what the
 * others read. Each page loads its list when its view is created and shows a progress bar until
 * data arrives. It falls back to a retry panel, or to an empty-favorites panel, when its list is
 * empty. Tapping a row serializes the item to JSON and opens another activity, while a long-press
 * opens a context menu whose choice is routed through Common.SelectedListViewTag and the
 * SelectedEvent field.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using AuditApp;
using KeepInCalendar.ViewModels;
using Android.Provider;
using Android.Support.V4.App;
using System.Globalization;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Support.V4.View;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;


namespace KeepInCalendar
{
	public class MainFragment : Android.Support.V4.App.Fragment, Android.App.DatePickerDialog.IOnDateSetListener
	{
		/// <summary>
		/// Created lazily on the first read of ViewModel and held in a static field, so every page
		/// and every later MainFragment instance reads and writes the same lists.
		/// </summary>
		private static EventModel viewModel;
		public static EventModel ViewModel
		{
			get
			{
				if (viewModel == null)
					viewModel = new EventModel();

				return viewModel;
			}
		}
		/// <summary>
		/// Day offset from eventDate for the today page. Next and Prev add or subtract one, Home
		/// resets it to zero, OnDateSet recomputes it, and setCounter turns it into the toolbar
		/// title.
		/// </summary>
		public int Counter;
		/// <summary>
		/// Set while a day is being fetched, so the Next, Prev and Home handlers ignore taps until
		/// that fetch ends.
		/// </summary>
		public bool IsTodayDataLoading = false;
		/// <summary>
		/// Captured once when the fragment is constructed, including the time of day. The toolbar
		/// handlers add Counter days to it.
		/// </summary>
		public DateTime eventDate = DateTime.Now;
		/// <summary>
		/// The day whose events the today page shows. LoadTodayEvents fetches this date when
		/// nothing is cached, and the date picker opens on it.
		/// </summary>
		public DateTime currentDate = DateTime.Now;

		ListView dateListView;
		ProgressBar todayProgressBar;
		Toolbar toolbar;
		LinearLayout todayNoInternet;
		Button todayTryAgainButton;

		ListView catListView;
		ProgressBar catProgressBar;
		LinearLayout catNoInternet;
		Button catTryAgainButton;

		ListView favListView;
		ProgressBar favProgressBar;
		LinearLayout noFavPanel;
		LinearLayout favPanel;

		/// <summary>
		/// Row chosen by the last long-press, read later by the share, export, add-favorite and
		/// delete-favorite actions.
		/// </summary>
		private Event SelectedEvent;

		/// <summary>
		/// Calendar id from the hosting activity's intent, or -1 when that extra is absent.
		/// </summary>
		private int _calId;
		private int position;


		/// <summary>
		/// Stores the position in the arguments bundle so it survives fragment recreation, which a
		/// constructor parameter would not. OnCreate reads it back.
		/// </summary>
		public static MainFragment NewInstance(int position)
		{
			MainFragment f = new MainFragment();

			Bundle bundle = new Bundle();
			bundle.PutInt("position", position);
			f.Arguments = bundle;

			return f;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			this.position = Arguments.GetInt("position");

			_calId = Activity.Intent.GetIntExtra("calId", -1);
		}


		public override void OnResume()
		{
			base.OnResume();

			// favListView is only assigned on the favorites page, so this reload runs only there,
			// and only when the shared flag marks the favorites list as changed.
			if (favListView != null)
			{
				if (Common.IsFavoriteListChanged)
				{
					LoadFavorites();
					Common.IsFavoriteListChanged = false;
				}
			}
		}


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View v = null;
			// Position picks the layout and which controls get wired up. An unknown position
			// inflates the today layout with no handlers and no loading.
			switch (this.position)
			{
			    case 0:
					v = inflater.Inflate(Resource.Layout.fragment_today, container, false);

					toolbar = v.FindViewById<Toolbar>(Resource.Id.toolbar);
					var red = Resources.GetColor(Resource.Color.primary);
					var transparent = Resources.GetColor(Android.Resource.Color.Transparent);

					// The toolbar background stacks the primary color beneath a transparent layer.
					Drawable[] layers = { new ColorDrawable(red), new ColorDrawable(transparent) };

					LayerDrawable layerDrawable = new LayerDrawable(layers);

					toolbar.SetBackgroundDrawable(layerDrawable);

					toolbar.InflateMenu(Resource.Menu.TodayToolbarMenu);
					toolbar.Title = "Today";

					var US = new CultureInfo("en-US");
					var DTF = US.DateTimeFormat;
					// "M" is the month-day pattern, formatted with US culture so the subtitle
					// reads the same whatever the device locale.
					toolbar.Subtitle = DateTime.Now.ToString("M", DTF);

					toolbar.MenuItemClick += (object sender, Toolbar.MenuItemClickEventArgs e) =>
					{
						switch (e.Item.ItemId)
						{
							case Resource.Id.menuitem_prev:
					            PrevButton_Click();
								break;
							case Resource.Id.menuitem_home:
					            HomeButton_Click();
								break;							
							case Resource.Id.menuitem_select_date:
					            SelectDateButton_Click();
								break;
							case Resource.Id.menuitem_next:
					            NextButton_Click();
					            break;	
						}
					};

					dateListView = v.FindViewById<ListView>(Resource.Id.dateListView);
					dateListView.ItemClick += DateListView_ItemClick;
					// Registering enables the long-press menu built in OnCreateContextMenu.
					RegisterForContextMenu(dateListView);
					todayProgressBar = v.FindViewById<ProgressBar>(Resource.Id.todayProgressBar);

					todayNoInternet = v.FindViewById<LinearLayout>(Resource.Id.noInternet);
					todayTryAgainButton = v.FindViewById<Button>(Resource.Id.tryAgainButton);
					// Retry shows the spinner again, hides the no-internet panel and reruns the
					// same load used on first display.
					todayTryAgainButton.Click += (object sender, EventArgs e) =>
					{
					    todayProgressBar.Visibility = ViewStates.Visible;
					    todayNoInternet.Visibility = ViewStates.Gone;

					    LoadTodayEvents(dateListView, todayProgressBar);
					};

					LoadTodayEvents(dateListView, todayProgressBar);

					break;
				case 1:
					v = inflater.Inflate(Resource.Layout.fragment_cat_list, container, false);

					catListView = v.FindViewById<ListView>(Resource.Id.categoriesListView);
					catListView.ItemClick += CatListView_ItemClick;
					catProgressBar = v.FindViewById<ProgressBar>(Resource.Id.catProgressBar);

					catNoInternet = v.FindViewById<LinearLayout>(Resource.Id.noInternet);
					catTryAgainButton = v.FindViewById<Button>(Resource.Id.tryAgainButton);
					catTryAgainButton.Click += (object sender, EventArgs e) =>
					{
					    catProgressBar.Visibility = ViewStates.Visible;
					    catNoInternet.Visibility = ViewStates.Gone;

					    LoadCategories(catListView, catProgressBar);
					};


					LoadCategories(catListView, catProgressBar);

					break;
			    case 2:
					v = inflater.Inflate(Resource.Layout.fragment_favorites_list, container, false);

					favListView = v.FindViewById<ListView>(Resource.Id.favoritesListView);
					favListView.ItemClick += FavListView_ItemClick;
					noFavPanel = v.FindViewById<LinearLayout>(Resource.Id.noFavPanel);
					favPanel = v.FindViewById<LinearLayout>(Resource.Id.favPanel);
					favProgressBar = v.FindViewById<ProgressBar>(Resource.Id.favProgressBar);

					LoadFavorites();

					RegisterForContextMenu(favListView);

					break;
				default:
					v = inflater.Inflate(Resource.Layout.fragment_today, container, false);
					break;
			}

            // Elevation is applied to whichever root view was inflated, including the one from the
            // default case.
            ViewCompat.SetElevation(v, 50);

			return v;
		}

		void FavListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// e.Position indexes the same list the adapter was built from, so row and item match
			// while that list is unchanged.
			var item = ViewModel.FavEvents.Events[e.Position];

			// The event is handed to the detail activity as a JSON string in an intent extra.
			string SelectedEvent = JsonConvert.SerializeObject(item);

			Intent i = new Intent(Application.Context, typeof(DetailActivity));
			i.PutExtra("SelectedEvent", SelectedEvent);
			StartActivity(i);
		}

		void CatListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var item = ViewModel.Categories.Cats[e.Position];

			string SelectedCategory = JsonConvert.SerializeObject(item);

			Intent i = new Intent(Application.Context, typeof(CatListActivity));
			i.PutExtra("SelectedCategory", SelectedCategory);
			StartActivity(i);
		}

		void DateListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var item = ViewModel.TodayEvents.Events[e.Position];

			string SelectedEvent = JsonConvert.SerializeObject(item);

			Intent i = new Intent(Application.Context, typeof(DetailActivity));
			i.PutExtra("SelectedEvent", SelectedEvent);
			StartActivity(i);
		}


		/// <summary>
		/// Both lists register for context menus, so the view id tells which one was long-pressed.
		/// The tag stored in Common lets OnContextItemSelected choose the matching action set, and
		/// menu item ids are the array indexes 0, 1, 2 that the selection switch relies on.
		/// </summary>
		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			if (v.Id == Resource.Id.dateListView)
			{
				Common.SelectedListViewTag = "home";

				var info = (AdapterView.AdapterContextMenuInfo)menuInfo;

                SelectedEvent = ViewModel.TodayEvents.Events[info.Position];

				menu.SetHeaderTitle(ViewModel.TodayEvents.Events[info.Position].shortTitle);

				string[] menuItems = Resources.GetStringArray(Resource.Array.eventMenuItems);

				for (int i = 0; i < menuItems.Length; i++)
				{
					menu.Add(0, i, i, menuItems[i]);
				}

			}
			else if (v.Id == Resource.Id.favoritesListView)
			{
				Common.SelectedListViewTag = "favorites";

				var info = (AdapterView.AdapterContextMenuInfo)menuInfo;

				SelectedEvent = ViewModel.FavEvents.Events[info.Position];

				menu.SetHeaderTitle(ViewModel.FavEvents.Events[info.Position].shortTitle);

				string[] menuItems = Resources.GetStringArray(Resource.Array.eventDeleteMenuItems);

				for (int i = 0; i < menuItems.Length; i++)
				{
					menu.Add(0, i, i, menuItems[i]);
				}

			}

		}

        /// <summary>
        /// As pages come into view, each one logs its own page view, and the favorites page also
        /// reloads when flagged as changed.
        /// </summary>
        public override void SetMenuVisibility(bool visible)
		{
			base.SetMenuVisibility(visible);

		    if (visible && this.position == 0)
			    GAService.GetGASInstance().Track_App_Page("Home Page");
                
            if (visible && this.position == 1)
		        GAService.GetGASInstance().Track_App_Page("Categories Page");

            if (visible && this.position == 2)
			{
				if (Common.IsFavoriteListChanged)
				{
					LoadFavorites();
					Common.IsFavoriteListChanged = false;
				}
				GAService.GetGASInstance().Track_App_Page("Favorites Page");
			}
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			// A fragment that is not visible returns false, so the context item selection is not
			// consumed there and can reach the visible page.
			if (UserVisibleHint)
			{
				int menuItemIndex = item.ItemId;

				// Item 2 adds to favorites from the day list but deletes from the favorites list.
				// After a delete, the list is rebuilt.
				if (Common.SelectedListViewTag == "home")
				{
					switch (menuItemIndex)
					{
						case 0:
				            ShareEvent();
				            break;
				        case 1:
				            ExportEvent();
				            break;
						case 2:
				            ViewModel.AddToFavorites(SelectedEvent, this.Context);
							break;
					}
				}
				else
				{
					switch (menuItemIndex)
					{
						case 0:
				            ShareEvent();
				            break;
						case 1:
				            ExportEvent();
				            break;
				        case 2:			                
				            ViewModel.DeleteFromFavorites(SelectedEvent, this.Context);
				            LoadFavorites();
				            break;
					}
				}



				return true;

			}
			else
			{
				return false;
			}
		}


		void ShareEvent()
		{
			var intent = new Intent();
			intent.SetAction(Intent.ActionSend);
			intent.SetType("text/plain");
			intent.PutExtra(Intent.ExtraSubject, SelectedEvent.title);

			// The text is at most the first 200 characters of the description. For example, a
			// 50-character description uses Substring(0, 50) in full.
			intent.PutExtra(Intent.ExtraText, SelectedEvent.description.Substring(0, Math.Min(200, SelectedEvent.description.Length)) + "... \n\nMore: " + SelectedEvent.shareUrl);

			StartActivity(Intent.CreateChooser(intent, SelectedEvent.title));
		}


		void ExportEvent()
		{
			// The SetData on the next statement replaces the URI set here, so the intent carries
			// the plain events URI.
			var intent = new Intent(Intent.ActionInsert)
				.SetData(Android.Content.ContentUris.WithAppendedId(CalendarContract.Events.ContentUri, _calId));
			intent.SetData(CalendarContract.Events.ContentUri);
			var date = DateTime.Now;
			// Midnight today, so an event falling later today still counts as upcoming.
			date = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
			var eventDate = SelectedEvent.date;

			// Moves the event's month and day into the current year, and into next year if that
			// day has already passed. An event stored 30 years back is first shifted by 30 years,
			// then by one more if it now lies before today.
			var yearDifference = date.Year - eventDate.Year;
			eventDate = eventDate.AddYears(yearDifference);
			if (eventDate < date)
				eventDate = eventDate.AddYears(1);

			intent.PutExtra("beginTime", Common.DateTimeToMillis(eventDate));
			intent.PutExtra("allDay", true);
			intent.PutExtra("title", SelectedEvent.title);
			intent.PutExtra("description", SelectedEvent.description.Substring(0, Math.Min(200, SelectedEvent.description.Length)) + "... \n\nMore: " + SelectedEvent.shareUrl);
			// The event is inserted as all-day and repeating yearly.
			intent.PutExtra("rrule", "FREQ=YEARLY");
			StartActivity(intent);
		}

		private void SelectDateButton_Click()
		{
			// The picker opens on currentDate and reports back to this fragment through OnDateSet.
			DatePickerDialogFragment frag = new DatePickerDialogFragment(Activity, currentDate, this);
			frag.SetTargetFragment(this, 0);
			frag.Show(FragmentManager, null);
		}

		public async void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			var today = DateTime.Now;
			// monthOfYear from the picker is zero-based, hence the +1.
			var selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth, 0, 0, 0);
			var US = new CultureInfo("en-US");
			var DTF = US.DateTimeFormat;
			var todayMidnight = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);

			currentDate = selectedDate;
			todayProgressBar.Visibility = ViewStates.Visible;
			dateListView.Visibility = ViewStates.Gone;
			IsTodayDataLoading = true;
			// Counter becomes the whole days between today and the picked day. Picking the day
			// after tomorrow gives 2, so later Next and Prev taps step from that offset.
			Counter = Convert.ToInt32((selectedDate - todayMidnight).TotalDays);

			// The day is fetched here before LoadTodayEvents runs, so that call finds a non-empty
			// list and just rebinds it.
			await ViewModel.LoadData(selectedDate);

			setCounter(Counter);
			toolbar.Subtitle = selectedDate.ToString("M", DTF);
			LoadTodayEvents(dateListView, todayProgressBar);

			IsTodayDataLoading = false;
			todayProgressBar.Visibility = ViewStates.Gone;
			dateListView.Visibility = ViewStates.Visible;
		}

		async void NextButton_Click()
		{
			// Ignores the tap while an earlier fetch is still running, which keeps Counter and the
			// shown day in step.
			if (IsTodayDataLoading)
				return;

			todayProgressBar.Visibility = ViewStates.Visible;
			dateListView.Visibility = ViewStates.Gone;
			IsTodayDataLoading = true;
			Counter += 1;
			// The date is recomputed from the fixed eventDate plus Counter, not from currentDate.
			var selectedDate = eventDate.AddDays(Counter);
			currentDate = selectedDate;

			await ViewModel.LoadData(selectedDate);

			setCounter(Counter);
			var US = new CultureInfo("en-US");
			var DTF = US.DateTimeFormat;
			toolbar.Subtitle = selectedDate.ToString("M", DTF);
			LoadTodayEvents(dateListView, todayProgressBar);

			IsTodayDataLoading = false;
			todayProgressBar.Visibility = ViewStates.Gone;
			dateListView.Visibility = ViewStates.Visible;
		}

		async void PrevButton_Click()
		{
			if (IsTodayDataLoading)
				return;

			todayProgressBar.Visibility = ViewStates.Visible;
			dateListView.Visibility = ViewStates.Gone;
			IsTodayDataLoading = true;
			Counter -= 1;
		    var selectedDate = eventDate.AddDays(Counter);
			currentDate = selectedDate;

			await ViewModel.LoadData(selectedDate);

			setCounter(Counter);
			var US = new CultureInfo("en-US");
			var DTF = US.DateTimeFormat;
			toolbar.Subtitle = selectedDate.ToString("M", DTF);
			LoadTodayEvents(dateListView, todayProgressBar);

			IsTodayDataLoading = false;
			todayProgressBar.Visibility = ViewStates.Gone;
			dateListView.Visibility = ViewStates.Visible;
		}

		async void HomeButton_Click()
		{
			if (IsTodayDataLoading)
				return;

			todayProgressBar.Visibility = ViewStates.Visible;
			dateListView.Visibility = ViewStates.Gone;
			IsTodayDataLoading = true;
			Counter = 0;
			var selectedDate = eventDate.AddDays(Counter);
			currentDate = selectedDate;

			await ViewModel.LoadData(selectedDate);

			setCounter(Counter);
			var US = new CultureInfo("en-US");
			var DTF = US.DateTimeFormat;
			toolbar.Subtitle = selectedDate.ToString("M", DTF);
			LoadTodayEvents(dateListView, todayProgressBar);

			IsTodayDataLoading = false;
			todayProgressBar.Visibility = ViewStates.Gone;
			dateListView.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Maps an offset to a title: 0 gives Today, -1 Yesterday, 1 Tomorrow, -3 "3 days ago" and
		/// 4 "4 days left".
		/// </summary>
		private void setCounter(int Counter)
		{
			int absCounter = Math.Abs(Counter);

			if (Counter == 0)
				toolbar.Title = "Today";
			else if (Counter == -1)
				toolbar.Title = "Yesterday";
			else if (Counter < -1)
				toolbar.Title = absCounter.ToString() + " days ago";
			else if (Counter == 1)
				toolbar.Title = "Tomorrow";
			else
				toolbar.Title = absCounter.ToString() + " days left";
		}


        async void LoadTodayEvents(ListView dateListView, ProgressBar progressBar)
		{
		    GC.Collect();

		    // Data for the date shown is fetched only when none is cached or the cached list is
		    // empty. Otherwise whatever the last LoadData call left is shown.
		    if (ViewModel.TodayEvents == null)
		        await ViewModel.LoadData(currentDate);
		    else if(ViewModel.TodayEvents.Events.Count == 0)
		        await ViewModel.LoadData(currentDate);

		    // The progress bar is hidden whether or not the fetch returned rows.
		    progressBar.Visibility = ViewStates.Gone;

		    // An empty result is treated as a failed fetch and shows the retry panel in place of
		    // the previous day's rows.
		    if (ViewModel.TodayEvents.Events.Count == 0)
		    {
					todayNoInternet.Visibility = ViewStates.Visible;
					dateListView.Adapter = null;
		    }
		    else
		    {
					todayNoInternet.Visibility = ViewStates.Gone;

					// The old adapter's data is cleared before a new adapter is built from the
					// current list.
					DateListViewAdapter adapter = (DateListViewAdapter)dateListView.Adapter;
					if (adapter != null)
						adapter.ClearData();

		        adapter = new DateListViewAdapter(Activity, ViewModel.TodayEvents.Events);
		        dateListView.Adapter = adapter;
		    }
		}


		async void LoadCategories(ListView catListView, ProgressBar progressBar)
		{
		    // Categories are fetched only when none are cached or the cached list is empty, so
		    // revisiting the page reuses the loaded list.
		    if (ViewModel.Categories == null)
		    {
		        await ViewModel.LoadCategories();
		    }
		    else
		    {
		        if (ViewModel.Categories.Cats.Count == 0)
		        {
		            await ViewModel.LoadCategories();
		        }
		    }

		    progressBar.Visibility = ViewStates.Gone;

		    // An empty category list is shown as the retry panel.
		    if (ViewModel.Categories.Cats.Count == 0)
			{
					catNoInternet.Visibility = ViewStates.Visible;
			}
			else
			{
					catNoInternet.Visibility = ViewStates.Gone;

		        catListView.Adapter = null;
		        var adapter = new CatListViewAdapter(Activity, ViewModel.Categories.Cats);
		        catListView.Adapter = adapter;
		    }


		}

		void LoadFavorites()
		{
			// Returns early on the other pages, where this list view was never assigned.
			if (favListView == null)
				return;

		    // Reloads favorites without awaiting, then shows either the empty panel or the rebuilt
		    // list.
		    ViewModel.LoadFavorites();
		    if (ViewModel.FavEvents.Events.Count == 0)
		    {
		        favProgressBar.Visibility = ViewStates.Gone;
		        noFavPanel.Visibility = ViewStates.Visible;
		        favPanel.Visibility = ViewStates.Gone;
		    }
		    else
		    {
		        favListView.Adapter = null;
		        var adapter = new CatPageListViewAdapter(Activity, ViewModel.FavEvents.Events);
		        favListView.Adapter = adapter;

		        favProgressBar.Visibility = ViewStates.Gone;
		        noFavPanel.Visibility = ViewStates.Gone;
		        favPanel.Visibility = ViewStates.Visible;
		    }
		}
	}
}
