using System.Collections.ObjectModel;
using Android.App;
using Android.Views;
using Android.Widget;
using KeepInCalendar.ViewModels;
using Square.Picasso;

namespace KeepInCalendar
{
	/// <summary>
	/// List view adapter for a day's events: thumbnail and title.
	/// </summary>
	public class DateListViewAdapter : BaseAdapter<Event>
	{
		ObservableCollection<Event> mItems;
		Activity mContext;

		public DateListViewAdapter(Activity context, ObservableCollection<Event> items)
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

		/// <summary>
		/// Empties the rows; the list that the adapter was given is left as it is.
		/// </summary>
		public void ClearData()
		{
			mItems = new ObservableCollection<Event>();
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView ?? mContext.LayoutInflater.Inflate(Resource.Layout.item_dateListView, null, false);
			row.FindViewById<TextView>(Resource.Id.dateTitle).Text = mItems[position].title;
			Picasso.With(mContext).Load(mItems[position].miniPhotoUrl).Fit().Into(row.FindViewById<ImageView>(Resource.Id.dateImage));
			return row;
		}
	}
}
