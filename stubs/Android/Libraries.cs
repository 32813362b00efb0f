// Stand-ins for the outside libraries that the app calls: Picasso (Square.Picasso), a renderer, records
// the picture's address on its ImageView; Play Services ads (Android.Gms.Ads) serve no ad; Play Services
// analytics (Android.Gms.Analytics) records each screen view in the device's log.
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;

namespace Square.Picasso
{
	public class Picasso
	{
		public static Picasso With(Context context)
		{
			return new Picasso();
		}

		public RequestCreator Load(string path)
		{
			return new RequestCreator(path);
		}
	}

	public class RequestCreator
	{
		readonly string path;

		internal RequestCreator(string path)
		{
			this.path = path;
		}

		public RequestCreator Fit()
		{
			return this;
		}

		public void Into(ImageView target)
		{
			target.ImageUrl = path;
		}
	}
}

namespace Android.Gms.Ads
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdView : ViewGroup
	{
		public AdView(Context context) : base(context)
		{
		}

		public AdSize AdSize { get; set; }
		public string AdUnitId { get; set; }
		internal bool Requested;

		public void LoadAd(AdRequest request)
		{
			Requested = true;
		}

		// No ad is served, so there is nothing to pause or resume.
		public void Pause()
		{
		}

		public void Resume()
		{
		}
	}
}

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics
	{
		public static GoogleAnalytics GetInstance(Context context)
		{
			return new GoogleAnalytics();
		}

		public Tracker NewTracker(string trackingId)
		{
			return new Tracker();
		}
	}

	public class Tracker
	{
		string screenName;

		public void SetScreenName(string screenName)
		{
			this.screenName = screenName;
		}

		public void Send(IDictionary<string, string> hit)
		{
			Device.Log("analytics: " + hit["&t"] + " " + screenName);
		}
	}

	public static class HitBuilders
	{
		public class ScreenViewBuilder
		{
			public IDictionary<string, string> Build()
			{
				return new Dictionary<string, string> { ["&t"] = "screenview" };
			}
		}
	}
}
