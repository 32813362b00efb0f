/*
 * Tests the categories page and the event list a category opens. The checks cover row order, the
 * opened page's title, analytics, events and ad, then detail, back and home, and the retry panel
 * for a category with no events.
 */
using Xunit;
using static Phone;

public class CategoryTests
{
	[Fact]
	public void CategoryTappedListsItsEventsOnlyUnderItsName()
	{
		// Event 2 falls four days from today yet is listed under Science, so a category list is
		// not limited to the chosen day; event 3 has no category at all.
		using (var phone = new Phone(Event(1, 0, 1968, "Moon walk", "Walk.", 1, 2), Event(2, 4, 1952, "Lab opens", "Lab.", 1), Event(3, 0, 1960, "Art show")))
		{
			// Rows follow ordNumber (Space 1, Science 2, Empty 3), not id.
			Assert.Contains("categoriesListView: 3 rows\n  0. image http://img/cat2.png | Space\n  1. image http://img/cat1.png | Science\n  2. image http://img/cat3.png | Empty", phone.Do("page 1"));
			phone.Do("item categoriesListView 1");
			Assert.Contains("analytics: screenview Category List Page - Science", phone.Screen);
			Assert.Contains("toolbar: < Science", phone.Screen);
			Assert.Contains("dt_catlist_listView: 2 rows\n  0. image http://img/mini1.jpg | Moon walk | " + Today.ToString("MMMM d, ", US) + "1968\n  1. image http://img/mini2.jpg | Lab opens", phone.Screen);
			Assert.Contains("catListAd:\nad banner YOUR_CATLIST_AD_UNIT_ID: no ad served", phone.Screen);
			Assert.Contains("detailTitle: Lab opens", phone.Do("item dt_catlist_listView 1"));
			phone.Do("back");
			// Home after back leaves the pager on the categories page it was on.
			Assert.Contains("pager: page 1 of 3", phone.Do("menu home"));
		}
	}

	[Fact]
	public void CategoryWithoutEventsShowsTheRetryPanel()
	{
		using (var phone = new Phone(Event(1, 0, 1968, "Moon walk", "Walk.", 1)))
		{
			phone.Do("page 1");
			Assert.Contains("noInternetPanel:", phone.Do("item categoriesListView 2"));
			Assert.Contains("dt_catlist_listView: (no list)", phone.Screen);
		}
	}
}
