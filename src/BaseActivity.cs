using Android.OS;
using Android.Support.V7.App;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace KeepInCalendar
{
	/// <summary>
	/// Sets the activity's layout and makes the layout's toolbar its support action bar.
	/// </summary>
	public abstract class BaseActivity : AppCompatActivity
	{
		protected abstract int LayoutResource { get; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(LayoutResource);
			SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
		}
	}
}
