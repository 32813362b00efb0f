/*
 * Opens an event from the today list and checks every detail field, the category rows and the
 * same-day list with its encyclopedia row, then follows each kind of row.
 */
using Xunit;
using static Phone;

public class DetailTests
{
	[Fact]
	public void EventFromTodayShowsItsDetailCategoriesAndOtherEvents()
	{
		// Event 3 is on tomorrow, so it stays out of the same-day list, while event 2 shares
		// today's month and day and appears there.
		using (var phone = new Phone(Event(1, 0, 1968, "Moon walk", "A walk on the Moon.", 1, 2), Event(2, 0, 1952, "Painting shown"), Event(3, 1, 1968, "Other day")))
		{
			phone.Do("item dateListView 0");
			Assert.Contains("detailImage: image http://img/photo1.jpg", phone.Screen);
			Assert.Contains("detailTitle: Moon walk", phone.Screen);
			Assert.Contains("detailDate: " + Today.ToString("MMMM d, ", US) + "1968", phone.Screen);
			Assert.Contains("detailDesc: A walk on the Moon.", phone.Screen);
			// Rows keep the event's own category order, cat1 before cat2, unlike the ordNumber
			// order of the categories page.
			Assert.Contains("detailCatListView: 2 rows\n  0. image http://img/cat1.png\n  1. image http://img/cat2.png", phone.Screen);
			Assert.Contains("otherListView: 2 rows\n  0. image http://img/mini2.jpg | Painting shown\n  1. image http://holiday-events.example/app/holidaycalendar/wikipedia.png | More about this day on Wikipedia", phone.Screen);
			Assert.DoesNotContain("(loading)", phone.Screen);

			Assert.Contains("detailTitle: Painting shown", phone.Do("item otherListView 0"));
			phone.Do("back");
			// The link is built from today's month name and day joined by an underscore.
			Assert.Contains("intent to another app: android.intent.action.VIEW https://en.wikipedia.org/wiki/" + Today.ToString("MMMM_d", US), phone.Do("item otherListView 1"));
			// Row 1 is the event's second category, Space, whose list page opens.
			Assert.Contains("== CatListActivity\ntoolbar: < Space", phone.Do("item detailCatListView 1"));
		}
	}

	[Fact]
	public void DayWithNoOtherEventListsTheEncyclopediaEntryAlone()
	{
		using (var phone = new Phone(Event(1, 0, 1968, "Only event")))
		{
			Assert.Contains("otherListView: 1 rows\n  0. image http://holiday-events.example/app/holidaycalendar/wikipedia.png | More about this day on Wikipedia", phone.Do("item dateListView 0"));
		}
	}
}
