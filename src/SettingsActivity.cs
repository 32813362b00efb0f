/*
 * Shows the About screen. The activity places a preference fragment in its content area, and the
 * fragment turns taps on its preferences into outside actions: opening web pages, a Facebook or
 * Twitter profile, a feedback email draft, or calling AndroidAuditUtils.OpenAppStore. The fragment
 * chooses the action by the preference's displayed title, so each case string must match a title
 * in the preference resource exactly.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using Android.Content.PM;
using Android.Content.Res;

using Java.Lang;
using Android.Net;

using Android.Graphics.Drawables;
using Android.Graphics;
using AuditApp.Android;

namespace KeepInCalendar
{
	[Activity(Label = "About", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SettingsActivity : BaseActivity
	{
		protected override int LayoutResource
		{
			get { return Resource.Layout.SettingsActivitys;}
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetHomeButtonEnabled (true);
			ChangeColor (Resources.GetColor(Resource.Color.blue_500));

			// The fragment replaces whatever is in ContentView, so the preference list fills the
			// layout's content area.
			FragmentManager.BeginTransaction ().Replace(Resource.Id.ContentView, new MyPreferenceFragment ()).Commit ();


			GAService.GetGASInstance ().Track_App_Page ("Settings Page");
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
	}
		
	public class MyPreferenceFragment : PreferenceFragment
	{
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The preference entries come from this resource, and their titles are what the switch
			// below compares against.
			AddPreferencesFromResource (Resource.Layout.setting_custom);
		}

		public override bool OnPreferenceTreeClick (PreferenceScreen preferenceScreen, Preference preference)
		{
			// Matching is on the visible Title; a title with no matching case does nothing beyond
			// the base call at the end.
			var key = preference.Title;

			switch (key) {
			case "Web page":
				var uri = Android.Net.Uri.Parse ("http://maker.example");
				Intent intent = new Intent (Intent.ActionView, uri);
				this.StartActivity (intent);
				break;
			//
			case "Online calendar":
				uri = Android.Net.Uri.Parse ("http://online-calendar.example");
				Intent intentCalendar = new Intent (Intent.ActionView, uri);
				this.StartActivity (intentCalendar);
				break;
			//
			case "Facebook":
				string FBurl = "https://facebook.com/example-page/";

				try{
					// GetPackageInfo throws when the package is not installed, so the catch branch
					// falls back to opening the page in a browser instead of the app.
					Android.App.Application.Context.PackageManager.GetPackageInfo("com.facebook.katana", PackageInfoFlags.Activities);
					Intent facebookIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("facebook://facebook.com/example-page/"));
					this.StartActivity(facebookIntent);
				}
				catch (System.Exception e)
				{
					Intent browserFbIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(FBurl));
					this.StartActivity(browserFbIntent);
				}
				break;
			case "Twitter":
				string screenName = "example_account";
				string userId = "0000000000";
				try {
					Application.Context.PackageManager.GetPackageInfo ("com.twitter.android", PackageInfoFlags.Activities);

					// The app link addresses the account by numeric user id, while the browser
					// fallback uses the screen name.
					Intent twitterIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse ("twitter://user?user_id=" + userId));
					this.StartActivity (twitterIntent);
				} catch (System.Exception e) {
					Intent twitterIntent = new Intent (Intent.ActionView, Android.Net.Uri.Parse ("https://twitter.com/" + screenName));
					this.StartActivity (twitterIntent);
				}
				break;

			case "E-mail":
				// The body starts with a divider and then app and device details: the package's
				// version name, the SDK level and release string, the manufacturer and the model.
				var emailMessageBody = "\n___________________________________\n";
				emailMessageBody += "Application name: International Holiday Calendar\n";
				emailMessageBody += "Application version: " + Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName + "\n";
				emailMessageBody += "OS Type: Android\n";
				emailMessageBody += ("Android version: " + Android.OS.Build.VERSION.SdkInt + " (" + Android.OS.Build.VERSION.Release + ")\n");
				emailMessageBody += "Device Manufacturer: " + Android.OS.Build.Manufacturer + "\n";
				emailMessageBody += "Device Model: " + Android.OS.Build.Model + "\n";

				// send email
				Intent emailIntent = new Intent (Intent.ActionSend);
				// ExtraEmail takes an array of recipient addresses, and the message/rfc822 type
				// set below steers the chooser toward email apps.
				emailIntent.PutExtra(Intent.ExtraEmail, new string[] { "feedback@maker.example" });
				emailIntent.PutExtra (Intent.ExtraSubject, "KeepIn Calendar " + Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName +" Feedback");
				emailIntent.PutExtra (Intent.ExtraText, emailMessageBody);
				// set the type to 'email'
				emailIntent.SetType ("message/rfc822");
				this.StartActivity (emailIntent);
				break;

			case "Rate us":
				AndroidAuditUtils.OpenAppStore (this.Activity);
				break;
			}

			// The base class's result is returned for every title, including the ones handled
			// above.
			return base.OnPreferenceTreeClick (preferenceScreen, preference);
		}
	}
}
