/*
 * Checks search queries, their results page and the no-result panel.
 */
using Xunit;
using static Phone;

public class SearchTests
{
	[Fact]
	public void SearchListsMatchesInAnyCaseOrShowsTheNoResultPanel()
	{
		using (var phone = new Phone(Event(1, 3, 1968, "Moon walk"), Event(2, 9, 1952, "Lab", "The moon seen."), Event(3, 0, 1960, "Art show")))
		{
			Assert.DoesNotContain("Search:", phone.Do("search   "));
			// MOON matches the title of event 1 and the description of event 2 regardless of case,
			// and neither is on today, giving 2 rows.
			phone.Do("search MOON");
			Assert.Contains("toolbar: < Search: 'MOON'", phone.Screen);
			Assert.Contains("searchListView: 2 rows\n  0. image http://img/mini1.jpg | Moon walk", phone.Screen);
			Assert.Contains("analytics: screenview Search Page - MOON", phone.Screen);
			// No results show the panel text without a retry button.
			Assert.Contains("noInternetPanel_textView: No result...\nTry again with different keywords.", phone.Do("search zzzz"));
			Assert.DoesNotContain("[Try again]", phone.Screen);
			Assert.DoesNotContain("searchListView", phone.Screen);
			Assert.Contains("1 rows", phone.Do("search walk"));
			// A blank query keeps the last search, walk, on screen.
			Assert.Contains("Search: 'walk'", phone.Do("search "));
			Assert.Contains("1 rows", phone.Screen);
			Assert.Contains("detailTitle: Moon walk", phone.Do("item searchListView 0"));
		}
	}
}
