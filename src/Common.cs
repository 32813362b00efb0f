using System;

namespace KeepInCalendar
{
	public static class Common
	{
		/// <summary>
		/// Set when favourites are saved, so the favourites page reloads them.
		/// </summary>
		public static bool IsFavoriteListChanged;

		/// <summary>
		/// The list whose context menu is open: "home" or "favorites".
		/// </summary>
		public static string SelectedListViewTag;

		/// <summary>
		/// Milliseconds since 1 January 1970, as the calendar's beginTime takes them.
		/// </summary>
		public static long DateTimeToMillis(DateTime date)
		{
			return (long)(date - new DateTime(1970, 1, 1)).TotalMilliseconds;
		}
	}
}
