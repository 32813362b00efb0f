using global::Android.App;
using global::Android.Content;

namespace AuditApp.Android
{
	public static class AndroidAuditUtils
	{
		/// <summary>
		/// Opens this app's page in the app store.
		/// </summary>
		public static void OpenAppStore(Activity activity)
		{
			var uri = global::Android.Net.Uri.Parse("market://details?id=" + activity.PackageName);
			activity.StartActivity(new Intent(Intent.ActionView, uri));
		}
	}
}
