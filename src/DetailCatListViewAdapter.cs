/*
 * Binds a collection of EventCat items to list rows. Each row's Photo image view gets the picture
 * at the item's catUrl through Picasso, and nothing else in the row is filled in. Count and the
 * indexer read the caller's collection directly.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Square.Picasso;
using System.Collections.ObjectModel;
using KeepInCalendar.ViewModels;
using System.Collections.Generic;

namespace KeepInCalendar
{
	/// <summary>
	/// List view adapter for event categories. This class handles the item view
	/// and thumbnails loaded by picasso
	/// </summary>
	public class DetailCatListViewAdapter : BaseAdapter<EventCat>
	{
		ObservableCollection<EventCat> mItems;
		Context mContext;

		public DetailCatListViewAdapter(Context context, ObservableCollection<EventCat> items)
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

		public override EventCat this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// A recycled row is reused, and a new one is inflated only when the list has none to
			// offer. Fit scales the picture to the image view's size.
			View row = convertView;
			if (row == null)
			{
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.DetailCat_ListView, null, false);
			}
			ImageView thumbnail = (ImageView)row.FindViewById(Resource.Id.Photo);
			Picasso.With (mContext).Load (mItems [position].catUrl).Fit().Into (thumbnail);
			return row;
		}
	}
}
