/*
 * Exercises the long-press context menu on event rows: adding, re-adding and deleting favourites,
 * which persist to favorites.txt under FilesFolder; a favourite added from a category list;
 * calendar export with a yearly rule; and sharing with a cut description.
 */
using System;
using System.IO;
using Xunit;
using static Phone;

public class EventActionTests
{
	[Fact]
	public void AddRepeatAndDeleteFavourites()
	{
		using (var phone = new Phone(Event(1, 0, 1968, "Newer event"), Event(2, 0, 1952, "Older event")))
		{
			// The menu header uses the shortTitle, which Phone.Event builds as "Short " plus the
			// title.
			Assert.Contains("context menu: Short Newer event\n  0. Share\n  1. Export to calendar\n  2. Add to favorites", phone.Do("hold dateListView 0"));
			Assert.Contains("toast: The event successfully added to your favorites.", phone.Do("choose 2"));
			phone.Do("hold dateListView 0");
			Assert.Contains("toast: This event is already in your favorites.", phone.Do("choose 2"));
			phone.Do("hold dateListView 1");
			phone.Do("choose 2");
			Assert.Contains("Older event", File.ReadAllText(Path.Combine(phone.FilesFolder, "favorites.txt")));

			// Older event, added second, is row 0 here.
			Assert.Contains("favoritesListView: 2 rows\n  0. image http://img/mini2.jpg | Older event | " + Today.ToString("MMMM d, ", US) + "1952\n  1. image http://img/mini1.jpg | Newer event", phone.Do("page 2"));
			// On the favourites page the third item becomes Delete instead of Add.
			Assert.Contains("2. Delete from favorites", phone.Do("hold favoritesListView 0"));
			Assert.Contains("favoritesListView: 1 rows\n  0. image http://img/mini1.jpg | Newer event", phone.Do("choose 2"));
			phone.Do("hold favoritesListView 0");
			Assert.Contains("noFavPanel:", phone.Do("choose 2"));
			Assert.DoesNotContain("favPanel:", phone.Screen);
		}
	}

	[Fact]
	public void FavouriteAddedInACategoryListShowsOnTheFavouritesPageAfterBack()
	{
		using (var phone = new Phone(Event(1, 3, 1968, "Space event", "Launch.", 2)))
		{
			phone.Do("page 2");
			// The favourites page is loaded before the category visit, so the later check shows it
			// picks up a favourite added elsewhere once the user goes back.
			phone.Do("page 1");
			phone.Do("item categoriesListView 0");
			phone.Do("hold dt_catlist_listView 0");
			phone.Do("choose 2");
			phone.Do("back");
			Assert.Contains("favoritesListView: 1 rows\n  0. image http://img/mini1.jpg | Space event", phone.Do("page 2"));
		}
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(-1, 1)]
	public void ExportStartsYearlyOnTheNextOccurrence(int offset, int years)
	{
		// With offset -1 the event was yesterday, so its next occurrence is a year on: start is
		// today minus one day plus one year, while offset 0 starts today; the 1948 year never
		// enters beginTime.
		using (var phone = new Phone(Event(1, offset, 1948, "Exported")))
		{
			// Prev moves to yesterday so the event is listed.
			if (offset != 0)
				phone.Do("menu menuitem_prev");
			phone.Do("hold dateListView 0");
			var start = Today.AddDays(offset).AddYears(years);
			var text = phone.Do("choose 1");
			// beginTime is the local-midnight start's milliseconds since 1970-01-01, with no
			// time-zone shift.
			Assert.Contains("intent to another app: android.intent.action.INSERT content://com.android.calendar/events\n  beginTime = " + (long)(start - new DateTime(1970, 1, 1)).TotalMilliseconds, text);
			Assert.Contains("  allDay = True\n  title = Exported\n", text);
			Assert.Contains("  rrule = FREQ=YEARLY\n", text);
		}
	}

	[Fact]
	public void ShareSendsTheTitleAndTheDescriptionCutAt200Characters()
	{
		// Four characters past the 200 limit, so only the 200 a's remain, followed by an ellipsis.
		var description = new string('a', 200) + "TAIL";
		using (var phone = new Phone(Event(1, 0, 1968, "Shared", description)))
		{
			phone.Do("hold dateListView 0");
			Assert.Contains("intent to another app: android.intent.action.CHOOSER\n  android.intent.extra.INTENT:\n    android.intent.action.SEND type=text/plain\n"
				+ "      android.intent.extra.SUBJECT = Shared\n      android.intent.extra.TEXT = " + new string('a', 200) + "... \\n\\nMore: http://share/1\n", phone.Do("choose 0"));
		}
	}
}
