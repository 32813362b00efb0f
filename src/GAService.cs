/*
 * Keeps one lazily created analytics tracker, built on the application context, and reports each
 * named page through it as a screen view.
 */
using Android.Gms.Analytics;

namespace KeepInCalendar
{
	/// <summary>
	/// Sends page views to analytics through one tracker.
	/// </summary>
	public class GAService
	{
		const string TrackingId = "YOUR_GA_TRACKING_ID";
		static GAService instance;
		readonly Tracker tracker;

		GAService()
		{
			tracker = GoogleAnalytics.GetInstance(Android.App.Application.Context).NewTracker(TrackingId);
		}

		public static GAService GetGASInstance()
		{
			if (instance == null)
				instance = new GAService();

			return instance;
		}

		public void Track_App_Page(string pageName)
		{
			tracker.SetScreenName(pageName);
			// The screen name is set on the tracker before sending, so the hit carries that page's
			// name.
			tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
		}
	}
}
