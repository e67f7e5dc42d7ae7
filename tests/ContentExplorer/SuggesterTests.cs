/*
 * Tests the search box's session history: searches added with AddSearch are suggested newest first
 * for an empty or null box, filtered by the typed text without regard to case, cut to the
 * requested maximum, and deleted by name. Each test builds a suggester through History and
 * compares the suggestions as names.
 */
using System.Linq;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.SuggestedSearch;
using Xunit;

namespace Tests.ContentExplorer
{
    /// <summary>
    /// The search box's session history: searches as the user ran them, suggested newest first or
    /// by the text typed so far. The suggester runs a search through the client view model, which
    /// isn't needed (nor made) here.
    /// </summary>
    public class SessionHistorySuggesterTests
    {
        /// <summary>
        /// Maps suggestions to their names and keeps null both for a null array and for empty
        /// slots, so the assertions can show the unfilled slots that GetSuggestedSearches leaves.
        /// </summary>
        static string[] Names(IDisplayableObject[] searches)
        {
            return searches == null ? null : searches.Select(s => s == null ? null : s.Name).ToArray();
        }

        static SessionHistorySuggester History(params string[] searches)
        {
            // A null view model is enough here because no test runs a search.
            var history = new SessionHistorySuggester(null);
            foreach (string search in searches)
                history.AddSearch(search);
            return history;
        }

        [Fact]
        public void SuggestsTheSearchesNewestFirstForAnEmptySearchBox()
        {
            var history = History("walls", "doors", "windows");
            Assert.Equal(new[] { "windows", "doors", "walls" }, Names(history.GetSuggestedSearches("", 10)));
            Assert.Equal(new[] { "windows", "doors", "walls" }, Names(history.GetSuggestedSearches(null, 10)));
            Assert.Equal("Recent searches", history.ProviderDisplayName);
        }

        [Fact]
        public void ARepeatedSearchMovesToTheFrontOnce()
        {
            // WALLS counts as a repeat of walls and moves it ahead of doors, keeping its first
            // spelling; the empty and null searches are not recorded, so two names remain.
            var history = History("walls", "doors", "WALLS", "", null);
            Assert.Equal(new[] { "walls", "doors" }, Names(history.GetSuggestedSearches("", 10)));
        }

        [Fact]
        public void SuggestsTheSearchesThatHoldTheTypedTextIgnoringCase()
        {
            // Door frame is added after door handle, which is why it comes first among the matches
            // below.
            var history = History("door handle", "window", "Door frame", "wall");
            // The array has the maximum's slots; those beyond the matches stay empty.
            Assert.Equal(new[] { "Door frame", "door handle", null, null }, Names(history.GetSuggestedSearches("DOOR", 4)));
            Assert.Equal(new[] { "window", null }, Names(history.GetSuggestedSearches("win", 2)));
        }

        [Fact]
        public void GivesAtMostTheMaximumCount()
        {
            var history = History("a1", "a2", "a3", "a4");
            // Four searches and a maximum of two leave the two newest; with the prefix "a" all
            // four match, so here the matches fill every slot.
            Assert.Equal(new[] { "a4", "a3" }, Names(history.GetSuggestedSearches("", 2)));
            Assert.Equal(new[] { "a4", "a3" }, Names(history.GetSuggestedSearches("a", 2)));
            // A maximum of zero, like an empty history, gives null rather than an empty array.
            Assert.Null(history.GetSuggestedSearches("", 0));
            Assert.Null(new SessionHistorySuggester(null).GetSuggestedSearches("", 5));
        }

        [Fact]
        public void DeletesASearchByItsNameIgnoringCase()
        {
            var history = History("walls", "doors");
            Assert.True(history.CanDeleteSearches());
            // The suggestion found by searching for DOORS is deleted by its name, whatever its
            // case.
            history.DeleteSearch(history.GetSuggestedSearches("DOORS", 1)[0]);
            Assert.Equal(new[] { "walls" }, Names(history.GetSuggestedSearches("", 10)));

            // A null item is ignored, and once the last search is deleted the empty-box suggestion
            // is null.
            history.DeleteSearch(null);
            history.DeleteSearch(history.GetSuggestedSearches("walls", 1)[0]);
            Assert.Null(history.GetSuggestedSearches("", 10));
        }
    }
}
