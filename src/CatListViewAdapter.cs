/*
 * Feeds a list view from a collection of Cat items, showing each one's catName and an image that
 * Picasso loads from catUrl and fits to the row's ImageView. It keeps a reference to the caller's
 * collection, not a copy, so Count and each row read its current contents.
 */
using System.Collections.ObjectModel;
using Android.App;
using Android.Views;
using Android.Widget;
using KeepInCalendar.ViewModels;
using Square.Picasso;

namespace KeepInCalendar
{
	/// <summary>
	/// List view adapter for the categories page: image and name.
	/// </summary>
	public class CatListViewAdapter : BaseAdapter<Cat>
	{
		ObservableCollection<Cat> mItems;
		Activity mContext;

		public CatListViewAdapter(Activity context, ObservableCollection<Cat> items)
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

		public override Cat this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Reuses a recycled row when one is given; otherwise it inflates a new row that is not
			// attached to the parent.
			View row = convertView ?? mContext.LayoutInflater.Inflate(Resource.Layout.item_catListView, null, false);
			row.FindViewById<TextView>(Resource.Id.catTitle).Text = mItems[position].catName;
			Picasso.With(mContext).Load(mItems[position].catUrl).Fit().Into(row.FindViewById<ImageView>(Resource.Id.catImage));
			return row;
		}
	}
}
