/*
 * Covers the main page: today's list and titles, the retry panel when a day has no events or the
 * server is down, reloading with try again, moving the day with prev, next and home, and picking a
 * date.
 */
using Xunit;
using static Phone;

public class TodayTests
{
	[Fact]
	public void StartShowsTodaysEventsOnTheTodayPageAndTheOtherPages()
	{
		using (var phone = new Phone(Event(1, 0, 1968, "Moon walk"), Event(2, 0, 1952, "Painting shown"), Event(3, 1, 1956, "Not today")))
		{
			// The title joins the day's label with Day(0) and lists the four menu actions.
			Assert.Contains("toolbar: Today - " + Day(0) + "  [Prev, Home, Select date, Next]", phone.Screen);
			Assert.Contains("0. image http://img/mini1.jpg | Moon walk", phone.Screen);
			Assert.Contains("1. image http://img/mini2.jpg | Painting shown", phone.Screen);
			Assert.DoesNotContain("Not today", phone.Screen);
			Assert.Contains("pager: page 1 of 3", phone.Do("page 1"));
			Assert.Contains("0. image http://img/cat2.png | Space", phone.Screen);
			Assert.Contains("noFavPanel:", phone.Do("page 2"));
		}
	}

	[Fact]
	public void DayWithoutEventsShowsTheRetryPanelAndTryAgainReloads()
	{
		using (var phone = new Phone(Event(1, 1, 1968, "Tomorrow only")))
		{
			Assert.Contains("noInternet:", phone.Screen);
			// Write replaces all events, so event 1 on tomorrow is gone and only event 2 exists.
			phone.Write(Event(2, 0, 1968, "Added later"));
			phone.Do("tap tryAgainButton");
			Assert.Contains("Added later", phone.Screen);
			Assert.DoesNotContain("noInternet:", phone.Screen);
			// Tomorrow now has no events, so the panel returns.
			Assert.Contains("noInternet:", phone.Do("menu menuitem_next"));
			Assert.DoesNotContain("Added later", phone.Screen);
			phone.Write(Event(3, 1, 1968, "Added tomorrow"));
			Assert.Contains("Added tomorrow", phone.Do("tap tryAgainButton"));
		}
	}

	[Fact]
	public void NoServerShowsRetryPanelsUntilItAnswers()
	{
		// The server is not started, so both the today and categories pages fail to load.
		using (var phone = new Phone(false, Event(1, 0, 1968, "Moon walk", "Walk.", 1)))
		{
			Assert.Contains("noInternet:", phone.Screen);
			Assert.Contains("noInternet:", phone.Do("page 1"));
			phone.StartServer();
			// Try again on the categories page loads only that page; the today page still needs
			// its own retry after page 0.
			Assert.Contains("Science", phone.Do("tap tryAgainButton"));
			phone.Do("page 0");
			Assert.Contains("Moon walk", phone.Do("tap tryAgainButton"));
		}
	}

	[Fact]
	public void PrevNextAndHomeMoveTheDayWithItsTitle()
	{
		// One event per day from two days back to two days on, so each move shows one named event.
		using (var phone = new Phone(Event(1, 0, 1968, "On today"), Event(2, 1, 1968, "On tomorrow"), Event(3, 2, 1968, "In two days"), Event(4, -1, 1968, "On yesterday"), Event(5, -2, 1968, "Two days back")))
		{
			Assert.Contains("toolbar: Tomorrow - " + Day(1), phone.Do("menu menuitem_next"));
			Assert.Contains("On tomorrow", phone.Screen);
			Assert.Contains("toolbar: 2 days left - " + Day(2), phone.Do("menu menuitem_next"));
			Assert.Contains("In two days", phone.Screen);
			Assert.Contains("toolbar: Today - " + Day(0), phone.Do("menu menuitem_home"));
			Assert.Contains("On today", phone.Screen);
			Assert.Contains("toolbar: Yesterday - " + Day(-1), phone.Do("menu menuitem_prev"));
			Assert.Contains("On yesterday", phone.Screen);
			Assert.Contains("toolbar: 2 days ago - " + Day(-2), phone.Do("menu menuitem_prev"));
			Assert.Contains("Two days back", phone.Screen);
		}
	}

	[Theory]
	[InlineData(5, "5 days left")]
	[InlineData(1, "Tomorrow")]
	[InlineData(0, "Today")]
	[InlineData(-1, "Yesterday")]
	[InlineData(-400, "400 days ago")]
	public void PickedDateShowsItsEventsTitledByItsOffset(int offset, string title)
	{
		// Event 2 is on today, so offset 0 lists both events.
		using (var phone = new Phone(Event(1, offset, 1968, "Picked day event"), Event(2, 0, 1968, "On today")))
		{
			Assert.Contains("dialog: date picker on " + Today.ToString("yyyy-MM-dd"), phone.Do("menu menuitem_select_date"));
			phone.Do("date " + Today.AddDays(offset).ToString("yyyy-MM-dd"));
			Assert.Contains("toolbar: " + title + " - " + Day(offset), phone.Screen);
			Assert.Contains("Picked day event", phone.Screen);
			Assert.DoesNotContain("dialog:", phone.Screen);
		}
	}
}
