/*
 * Shows one event, passed as JSON in the SelectedEvent extra, and then loads two lists for it.
 * LoadDetails awaits the event's categories first and other events second, and hides the progress
 * bar only after both loads. Tapping a category opens its list screen. Tapping another event opens
 * a new detail screen, or, for the entry with id 9999, a viewer on its description.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using KeepInCalendar.ViewModels;
using Newtonsoft.Json;
using Square.Picasso;

namespace KeepInCalendar
{
	[Activity(Label = "Event", ScreenOrientation = ScreenOrientation.Portrait)]
	public class DetailActivity : BaseActivity
	{
		/// <summary>
		/// Each detail screen has its own model, as one detail opens another from its list.
		/// </summary>
		readonly EventModel viewModel = new EventModel();
		Event selectedEvent;
		ListView catListView;
		ListView otherListView;
		ProgressBar progressBar;

		protected override int LayoutResource
		{
			get { return Resource.Layout.activity_detail; }
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// The screen that opens this one must put the event's JSON under SelectedEvent,
			// because every field read below comes from it.
			selectedEvent = JsonConvert.DeserializeObject<Event>(Intent.GetStringExtra("SelectedEvent"));

			FindViewById<TextView>(Resource.Id.detailTitle).Text = selectedEvent.title;
			FindViewById<TextView>(Resource.Id.detailDate).Text = selectedEvent.date.ToString("MMMM d, yyyy", new CultureInfo("en-US"));
			FindViewById<TextView>(Resource.Id.detailDesc).Text = selectedEvent.description;
			Picasso.With(this).Load(selectedEvent.photoUrl).Fit().Into(FindViewById<ImageView>(Resource.Id.detailImage));
			progressBar = FindViewById<ProgressBar>(Resource.Id.detailProgressBar);

			catListView = FindViewById<ListView>(Resource.Id.detailCatListView);
			catListView.ItemClick += CatListView_ItemClick;
			otherListView = FindViewById<ListView>(Resource.Id.otherListView);
			otherListView.ItemClick += OtherListView_ItemClick;

			LoadDetails();
		}

		async void LoadDetails()
		{
			await viewModel.LoadEventDataById(selectedEvent.id);
			// The categories list gets an adapter only when the lookup by id returned at least one
			// event; otherwise it stays empty.
			if (viewModel.EventById.Events.Count > 0)
				catListView.Adapter = new DetailCatListViewAdapter(this, viewModel.EventById.Events[0].Categories);

			// Other events are loaded for the same date, with this event's id passed as a number;
			// Convert.ToInt32 throws on an id that is not numeric.
			await viewModel.LoadDataByOther(selectedEvent.date, Convert.ToInt32(selectedEvent.id));
			otherListView.Adapter = new DateListViewAdapter(this, viewModel.EventByOther.Events);
			progressBar.Visibility = ViewStates.Gone;
		}

		void CatListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// EventCat holds the same fields as Cat, so its JSON opens the category's list.
			var intent = new Intent(this, typeof(CatListActivity));
			// Reading Events[0] holds here because this list can only be clicked once it has an
			// adapter, and it gets one only when that event exists.
			intent.PutExtra("SelectedCategory", JsonConvert.SerializeObject(viewModel.EventById.Events[0].Categories[e.Position]));
			StartActivity(intent);
		}

		void OtherListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var item = viewModel.EventByOther.Events[e.Position];

			// The encyclopedia entry holds its page address in the description.
			if (item.id == "9999")
			{
				StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(item.description)));
				return;
			}

			var intent = new Intent(this, typeof(DetailActivity));
			intent.PutExtra("SelectedEvent", JsonConvert.SerializeObject(item));
			StartActivity(intent);
		}
	}
}
