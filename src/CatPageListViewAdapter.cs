/*
 * Feeds a list view from a collection of Event items used for category, search and favourite
 * lists. Each row shows the title, the date as a long US English date and a thumbnail that Picasso
 * loads from miniPhotoUrl. It reads the caller's collection directly and builds its inflater from
 * any Context it is given.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Android.Content;
using Android.Views;
using Android.Widget;
using KeepInCalendar.ViewModels;
using Square.Picasso;

namespace KeepInCalendar
{
	/// <summary>
	/// List view adapter for events of a category, search results and favourites: thumbnail, title and date.
	/// </summary>
	public class CatPageListViewAdapter : BaseAdapter<Event>
	{
		ObservableCollection<Event> mItems;
		Context mContext;

		public CatPageListViewAdapter(Context context, ObservableCollection<Event> items)
		{
			mItems = items;
			mContext = context;
		}

		public override int Count
		{
			get { return mItems.Count; }
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override Event this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView ?? LayoutInflater.From(mContext).Inflate(Resource.Layout.item_catPageListView, null, false);
			row.FindViewById<TextView>(Resource.Id.catListItemTitle).Text = mItems[position].title;
			// The fixed en-US culture keeps month names in English whatever the device locale, so
			// a date of 2016-03-05 shows as March 5, 2016.
			row.FindViewById<TextView>(Resource.Id.catListItemDate).Text = mItems[position].date.ToString("MMMM d, yyyy", new CultureInfo("en-US"));
			Picasso.With(mContext).Load(mItems[position].miniPhotoUrl).Fit().Into(row.FindViewById<ImageView>(Resource.Id.catListItemImage));
			return row;
		}
	}
}
