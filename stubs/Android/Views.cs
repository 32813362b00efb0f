// Stand-in for the Android host's views, menus and widgets (Android.Views, Android.Widget): a view tree
// inflated from the app's layout and menu XML, with the members that the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public Drawable Background { get; private set; }
		public float Elevation { get; set; }
		public event EventHandler Click;
		internal IOnCreateContextMenuListener ContextMenuOwner;

		internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

		public void SetBackgroundDrawable(Drawable background)
		{
			Background = background;
		}

		public View FindViewById(int id)
		{
			return id == Id ? this : Children.Select(child => child.FindViewById(id)).FirstOrDefault(found => found != null);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewById(id);
		}

		internal void PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}

		public interface IOnCreateContextMenuListener
		{
			void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo);
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		internal override IEnumerable<View> Children => children;

		public void AddView(View child)
		{
			children.Add(child);
		}

		public void RemoveAllViews()
		{
			children.Clear();
		}
	}

	public class LayoutInflater
	{
		static readonly Dictionary<string, Type> viewTypes = typeof(View).Assembly.GetTypes()
			.Where(type => typeof(View).IsAssignableFrom(type) && type.IsPublic).ToDictionary(type => type.Name);
		readonly Context context;

		LayoutInflater(Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create(Device.App.Xml("layout", "Layout", resource), context);
			if (!attachToRoot)
				return view;

			root.AddView(view);
			return root;
		}

		// An element's tag is the view's class, with or without its Java package.
		internal static View Create(XElement element, Context context)
		{
			var tag = element.Name.LocalName;
			if (!viewTypes.TryGetValue(tag.Substring(tag.LastIndexOf('.') + 1), out var type))
				throw new InvalidOperationException("no view class " + tag);

			var view = (View)Activator.CreateInstance(type, context);
			var id = AppPackage.Attr(element, "id");
			if (id != null)
				view.Id = Device.App.Id(id);
			if (view is TextView textView)
				textView.Text = AppPackage.Attr(element, "text");
			view.Visibility = Enum.Parse<ViewStates>(AppPackage.Attr(element, "visibility") ?? "visible", true);
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(Create(child, context));

			return view;
		}
	}

	public interface IMenu
	{
		IMenuItem FindItem(int id);
		IMenuItem Add(int groupId, int itemId, int order, string title);
	}

	public interface IContextMenu : IMenu
	{
		IContextMenu SetHeaderTitle(string title);
	}

	public interface IContextMenuContextMenuInfo
	{
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		string Title { get; }
		IContextMenuContextMenuInfo MenuInfo { get; }
		View ActionView { get; }
		bool ExpandActionView();
	}

	internal class Menu : IContextMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem>();
		internal string HeaderTitle;
		internal IContextMenuContextMenuInfo Info;

		public IMenuItem FindItem(int id)
		{
			return Items.FirstOrDefault(item => item.ItemId == id);
		}

		public IMenuItem Add(int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem(itemId, title, Info);
			Items.Add(item);
			return item;
		}

		public IContextMenu SetHeaderTitle(string title)
		{
			HeaderTitle = title;
			return this;
		}
	}

	internal class MenuItem : IMenuItem
	{
		internal MenuItem(int itemId, string title, IContextMenuContextMenuInfo menuInfo)
		{
			ItemId = itemId;
			Title = title;
			MenuInfo = menuInfo;
		}

		public int ItemId { get; }
		public string Title { get; }
		public IContextMenuContextMenuInfo MenuInfo { get; }
		public View ActionView { get; internal set; }

		// The action view is shown whole on the console device.
		public bool ExpandActionView()
		{
			return true;
		}
	}

	public class MenuInflater
	{
		readonly Context context;

		internal MenuInflater(Context context)
		{
			this.context = context;
		}

		// Items with android:id and android:title; app:actionViewClass names the item's action view.
		public void Inflate(int menuRes, IMenu menu)
		{
			foreach (var element in Device.App.Xml("menu", "Menu", menuRes).Elements())
			{
				var item = (MenuItem)menu.Add(0, Device.App.Id(AppPackage.Attr(element, "id")), 0, AppPackage.Attr(element, "title"));
				var actionViewClass = AppPackage.Attr(element, "actionViewClass");
				if (actionViewClass != null)
					item.ActionView = LayoutInflater.Create(new XElement(actionViewClass), context);
			}
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		public TextView(Context context) : base(context)
		{
		}

		public string Text { get; set; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		// Set by Picasso: the address of the picture shown.
		internal string ImageUrl;
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context) : base(context)
		{
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}

	public class DatePicker : FrameLayout
	{
		public DatePicker(Context context) : base(context)
		{
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	public class Toast
	{
		readonly string text;

		Toast(string text)
		{
			this.text = text;
		}

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast(text);
		}

		public void Show()
		{
			Device.Log("toast: " + text);
		}
	}

	public abstract class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	public class AdapterView : ViewGroup
	{
		public AdapterView(Context context) : base(context)
		{
		}

		public BaseAdapter Adapter { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;

		// The row at position, as the list shows it.
		internal View Row(int position)
		{
			if (Adapter == null || position < 0 || position >= Adapter.Count)
				throw new ArgumentException("no row " + position + " in this list");

			return Adapter.GetView(position, null, this);
		}

		internal void PerformItemClick(int position)
		{
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, Row(position), position, Adapter.GetItemId(position)));
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class AdapterContextMenuInfo : IContextMenuContextMenuInfo
		{
			public AdapterContextMenuInfo(View targetView, int position, long id)
			{
				TargetView = targetView;
				Position = position;
				Id = id;
			}

			public View TargetView { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public class ListView : AdapterView
	{
		public ListView(Context context) : base(context)
		{
		}
	}
}
