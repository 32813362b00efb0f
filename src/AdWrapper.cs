/*
 * Builds an AdView from a size and unit id; CustomBuild then starts an ad load on it with a
 * default AdRequest.
 */
using Android.Content;
using Android.Gms.Ads;

namespace KeepInCalendar
{
	public static class AdWrapper
	{
		public static AdView ConstructStandardBanner(Context context, AdSize adSize, string unitId)
		{
			var ad = new AdView(context);
			ad.AdSize = adSize;
			ad.AdUnitId = unitId;
			return ad;
		}

		public static AdView CustomBuild(AdView ad)
		{
			ad.LoadAd(new AdRequest.Builder().Build());
			return ad;
		}
	}
}
