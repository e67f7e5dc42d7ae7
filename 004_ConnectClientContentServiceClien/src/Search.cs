/*
 * Runs a paged search on a background worker and delivers the outcome to caller-supplied callbacks
 * on the dispatcher thread captured at construction. AsyncSearch stores the query and the
 * callbacks, resets the page bookmarks and starts a worker; AsyncSearchCurrent and the page
 * navigation methods reuse that stored query with a different bookmark. SearchWorker builds and
 * executes a SearchRequest off the UI thread and wraps its result, and the completion handler
 * marshals back to the dispatcher thread and drops the outcome of any worker other than the
 * latest. m_bookmarks grows by one entry each time the last known page returns a new bookmark, and
 * navigation moves the query's bookmark along that list. AsyncSearch has to run before the
 * navigation members and SearchParameter, because they read m_query without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Connect.Client.ProviderFramework;
using Connect.Client.ContentServiceClient.Currencies;

using Connectivity.Request.VDrive;
using Connectivity.Request.VDrive.Currency;
using Connectivity.Request.VDrive.Request;
using Connectivity.Request.Runtime.Util;
using Connectivity.Request.Runtime;

namespace Connect.Client.ContentServiceClient
{
    /// <summary>
    /// Pairs a search result with the call count and internal flag of the query that produced it;
    /// the completion handler passes it on to the results callback.
    /// </summary>
    internal class SearchResultEx
    {
        public SearchResultEx(SearchResult sRes, int serverCallCnt, bool isInternal)
        {
            SearchResult = sRes;
            ServerCallCount = serverCallCnt;
            IsInternal = isInternal;
        }

        public SearchResult SearchResult { get; private set; }
        public int ServerCallCount { get; private set; }
        public bool IsInternal { get; private set; }
    }

    /// <summary>
    /// Wraps a SearchParameter with a call counter starting at 1 and an internal flag; paging and
    /// AsyncSearchCurrent wrap the same SearchParameter object as m_query, so bookmark changes made
    /// through either are seen by both.
    /// </summary>
    internal class SearchParameterEx
    {
        public SearchParameterEx(SearchParameter sParam, bool isInternal)
        {
            SearchParameter = sParam;
            ServerCallCount = 1;
            IsInternal = isInternal;
        }

        public SearchParameter SearchParameter { get; private set; }
        public int ServerCallCount { get; private set; }
        public bool IsInternal { get; private set; }

        /// <summary>
        /// Called by SearchWorker only after the result has been built, so a result carries the
        /// count from before this increment.
        /// </summary>
        public void IncrementCallCount()
        {
            ++this.ServerCallCount;
        }
    }

    /// <summary>
    /// Does the actual searching.
    /// </summary>
    internal class Search
    {
        /// <summary>
        /// Wrapper stored by the last AsyncSearch; it stays non-internal, and all later paging and
        /// reruns reuse its SearchParameter.
        /// </summary>
        SearchParameterEx m_query;
        /// <summary>
        /// Only the most recently started worker; the completion of any other worker is ignored,
        /// and the field is cleared on cancel and on completion.
        /// </summary>
        BackgroundWorkerEx m_bgWorker;
        /// <summary>
        /// Thread on which completion callbacks are run, taken from whichever thread constructs the
        /// Search.
        /// </summary>
        Dispatcher m_dispatcher;
        private string server;

        /// <summary>
        /// The three callbacks are set only by AsyncSearch and reused by every later search, page
        /// change and rerun.
        /// </summary>
        private Action<SearchResultEx> m_onSearchResults { get; set; }
        private Action<SearchCompletedStatus, bool> m_onSearchCompleted { get; set; }
        private Action<Exception, bool> m_onSearchError { get; set; }

        /// <summary>
        /// Stays false unless the static constructor reads a nonzero setting.
        /// </summary>
        private static bool GET_ALL_SEARCHHIT_PROPS_CFG = false;
        static Search()
        {
            // A missing or non-numeric setting makes int.Parse throw, which is swallowed so the
            // flag stays false; "0" gives false and any other integer, such as "2", gives true.
            try
            {
                int val = int.Parse(ConfigUtil.GetApplicationSetting("ContentExplorer.SearchHit.GetAllSearchHitProperties"));
                GET_ALL_SEARCHHIT_PROPS_CFG = (val == 0) ? false : true;
            }
            catch
            {
            }
        }

        // Each element in the list is the search paremeters for that page. 
        // The m_query.SearchParameters.Brookmark is the one that is currently been traversed 
        // and every other element in the list is the bookmark for each pages.
        // the first one (i.e. index===0) is always null which means the begining.
        List<string> m_bookmarks = new List<string>();

        /// <summary>
        /// Completion callbacks will run on the thread that calls this constructor, because its
        /// dispatcher is captured here.
        /// </summary>
        public Search(string hostName)
        {
            this.server = hostName;
            ResetBookmarksList();
            m_dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        }

        #region Private Functions
        // start over fresh
        private void ResetBookmarksList()
        {
            m_bookmarks.Clear();
            // Index 0 always holds null, the bookmark of the first page, so the list is never
            // empty.
            m_bookmarks.Add(null); // starting page: e.i. there is not bookmark yet
        }
        #endregion

        public SearchParameter SearchParameter
        {
            get
            {
                return m_query.SearchParameter;
            }
        }

        public bool CanNavigateToPreviousPage
        {
            get
            {
                System.Diagnostics.Debug.Assert(m_bookmarks.Count >= 1, "No bookmarks exist in list!");
                // Compares strings by value; the current page is not the first whenever its
                // bookmark differs from the null entry at index 0.
                return (m_query.SearchParameter.Bookmark != m_bookmarks.First());
            }
        }

        public bool CanNavigateToNextPage
        {
            get
            {
                System.Diagnostics.Debug.Assert(m_bookmarks.Count >= 1, "No bookmarks exist in list!");
                // A next page is known only while the current bookmark is not the last recorded
                // one; with [null, "b1"] and the current bookmark null this gives true, and after
                // moving to "b1" it gives false until that page's results add "b2".
                return (m_query.SearchParameter.Bookmark != m_bookmarks.Last());
            }
        }

        /// <summary>
        /// Returns the zero-based index of the current bookmark in m_bookmarks, or 0 when there is
        /// no query or the bookmark is not in the list.
        /// </summary>
        public int CurrentPageInSearch
        {
            get
            {
                if (m_query != null)
                {
                    if (m_query.SearchParameter != null)
                    {
                        for (int i = 0; i < m_bookmarks.Count; ++i)
                        {
                            if (m_query.SearchParameter.Bookmark == m_bookmarks[i])
                            {
                                return i;
                            }
                        }
                    }
                }
                return 0;
            }
        }

        public bool ValidQuery
        {
            get 
            {
                // Here we have moved the check for the "Empty search string" into Connectivity layer.
                return true;
            }
        }

        /// <summary>
        /// Starts a fresh search: it forgets known pages, stores the callbacks for all later
        /// searches and marks the query as not internal; any worker still running is cancelled
        /// inside _AsyncSearch.
        /// </summary>
        public void AsyncSearch(SearchParameter query, Action<SearchResultEx> OnSearchResults,
            Action<SearchCompletedStatus, bool> OnSearchCompleted, Action<Exception, bool> OnSearchError)
        {
            ResetBookmarksList();

            m_query = new SearchParameterEx(query, false);
            m_onSearchResults = OnSearchResults;
            m_onSearchCompleted = OnSearchCompleted;
            m_onSearchError = OnSearchError;

            if (!ValidQuery)
            {
                if (m_onSearchCompleted != null)
                {
                    // this is about as async as it can get!
                    m_onSearchCompleted(SearchCompletedStatus.InvalidQuery, false);
                }
                return;
            }

            _AsyncSearch(m_query);
        }

        /// <summary>
        /// Reruns the stored query as internal, which skips the usage record and passes true to the
        /// callbacks; it does nothing before the first AsyncSearch, and resetBookmark returns to
        /// page 1 and forgets the known pages.
        /// </summary>
        public void AsyncSearchCurrent(bool resetBookmark)
        {
            if (m_query == null)
            {
                return;
            }

            if (resetBookmark)
            {
                ResetBookmarksList();
                m_query.SearchParameter.Bookmark = m_bookmarks.First();
            }

            // A new wrapper is built so that the stored m_query keeps its non-internal flag while
            // this run is internal.
            SearchParameterEx query = new SearchParameterEx(m_query.SearchParameter, true);

            if (!ValidQuery)
            {
                if (m_onSearchCompleted != null)
                {
                    m_onSearchCompleted(SearchCompletedStatus.InvalidQuery, true);
                }
                return;
            }

            _AsyncSearch(query);
        }

        /// <summary>
        /// Cancels and forgets the previous worker before starting a new one, so the old worker
        /// fails the sender check on completion and cannot overwrite newer results.
        /// </summary>
        private void _AsyncSearch(SearchParameterEx query)
        {
            CancelAsync();

            m_bgWorker = new BackgroundWorkerEx();
            m_bgWorker.WorkerSupportsCancellation = true;
            m_bgWorker.DoWork += SearchWorker;
            m_bgWorker.RunWorkerCompleted += BackgroundWorker_Completed;
            // The wrapper travels to SearchWorker as the DoWork argument.
            m_bgWorker.RunWorkerAsync(query);
        }

        /// <summary>
        /// Returns whether a worker was running; because the reference is cleared, the cancelled
        /// worker's completion is discarded at the sender check and no callback fires for it.
        /// </summary>
        public bool CancelAsync()
        {
            if (m_bgWorker != null)
            {
                m_bgWorker.CancelAsync();
                m_bgWorker = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on a worker thread and checks for cancellation both before building the request and
        /// after it has run.
        /// </summary>
        private void SearchWorker(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorkerEx worker = sender as BackgroundWorkerEx;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            SearchParameterEx queryEx = e.Argument as SearchParameterEx;

            // Copied onto the worker so the completion handler can read the flag from the sender
            // without touching the argument.
            worker.IsInternal = queryEx.IsInternal;

            // Currently GetAllSearchHitProperties is coming from external cfg file. and it is not part of the 
            // client and server configuration. this is experimental field and current making it configurable 
            // to experiment its usage within content explorer.
            if (GET_ALL_SEARCHHIT_PROPS_CFG)
            {
                // This clears PropertiesToGet on the SearchParameter object shared with m_query,
                // so the change stays in place for every later page and rerun.
                queryEx.SearchParameter.PropertiesToGet = null;
            }

            // Build a search request
            SearchRequest gcmRequest = new SearchRequest(queryEx.SearchParameter, this.server, queryEx.IsInternal);

            // Execute the request
            VDriveRequestManager.Instance.Execute(gcmRequest);

            // record ConnectInterface command UserSearch
            if (gcmRequest.Result != null && !worker.IsInternal)
            {
                // A usage record is made only for a non-internal search that returned a result and
                // whose SearchType is not Unchanged.
                if (queryEx.SearchParameter.SearchType != SearchParameter.SearchTypeEnum.Unchanged)
                {
                    Dictionary<string, string> extraInfo = new Dictionary<string, string>();
                    if (!String.IsNullOrEmpty(queryEx.SearchParameter.SearchType.ToString()))
                        extraInfo.Add("ContentExplorer.CommandExtraInfo", queryEx.SearchParameter.SearchType.ToString());

                    // TotalHits of the returned result is recorded with the command.
                    extraInfo.Add("ContentExplorer.SearchHits", gcmRequest.Result.TotalHits.ToString());

                    // A failure of the usage log is dropped, so that it never ends the search.
                    try
                    {
                        ContentExplorerSharedApplication.CIP.RecordCommand("UserSearch", extraInfo);
                    }
                    catch { }
                }
            }

            // If Search result is valid set the Scope property value in search result
            if (gcmRequest.Result != null)
                gcmRequest.Result.Tag = queryEx.SearchParameter.Tag;

            // populate the results into the results
            e.Result = new SearchResultEx(gcmRequest.Result, queryEx.ServerCallCount, queryEx.IsInternal);
            // The result above has already captured the count, so this increment does not show up
            // in it.
            queryEx.IncrementCallCount();

            // When cancellation was requested while the request ran, the run is marked cancelled
            // and the completion handler takes its Cancelled branch without reading Result.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        private delegate void BackgroundWorkerDelegate(object sender, RunWorkerCompletedEventArgs e);
        /// <summary>
        /// If completion is raised on a thread other than the captured dispatcher's, the handler
        /// runs there synchronously through Invoke; otherwise it runs directly, and any exception
        /// goes to HandleException.
        /// </summary>
        private void BackgroundWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (m_dispatcher != null &&
                   System.Threading.Thread.CurrentThread != m_dispatcher.Thread)
                {
                    m_dispatcher.Invoke(new BackgroundWorkerDelegate(BackgroundWorker_CompletedProcessOnMainThread), sender, e);
                }
                else
                {
                    BackgroundWorker_CompletedProcessOnMainThread(sender, e);
                }
            }
            catch (Exception ex)
            {
                ContentExplorerSharedApplication.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs on the dispatcher thread and turns a worker's outcome into exactly one callback:
        /// error, cancelled, or results followed by success.
        /// </summary>
        private void BackgroundWorker_CompletedProcessOnMainThread(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                BackgroundWorkerEx senderAsBackgroundWorker = sender as BackgroundWorkerEx;

                // A worker that was replaced by a newer search or cancelled is no longer
                // m_bgWorker, so its outcome is dropped here.
                if (senderAsBackgroundWorker != m_bgWorker)
                {
                    Trace.WriteLine("BackgroundWorker_Completed: senderAsBackgroundWorker != m_bgWorker");
                    return;
                }

                Boolean m_isInternal = senderAsBackgroundWorker.IsInternal;

                // Cleared before any callback runs, so CancelAsync returns false once this search
                // has ended and a callback that starts another search installs its own worker.
                m_bgWorker = null;
                if (e.Error != null)
                {
                    Exception error = e.Error;
                    Trace.WriteLine("Exception:Request.Searching:" + error.Message);
                    if (m_onSearchError != null)
                    {
                        m_onSearchError(error, m_isInternal);
                    }
                }
                else if (e.Cancelled)
                {
                    if (m_onSearchCompleted != null)
                    {
                        m_onSearchCompleted(SearchCompletedStatus.Cancelled, m_isInternal);
                    }
                }
                else
                {
                    SearchResultEx results = e.Result as SearchResultEx;

                    // ignore data from cancelled search
                    if (senderAsBackgroundWorker.CancellationPending == false)
                    {
                        ProcessSearchResults(results);
                    }
                    else
                    {
                        Trace.WriteLine("BackgroundWorker_Completed: Cancellation was pending");
                    }
                }
            }
            catch (Exception ex)
            {
                ContentExplorerSharedApplication.HandleException(ex);
            }
        }

        /// <summary>
        /// Finds the current bookmark and moves to the entry after it; with [null, "b1", "b2"] and
        /// current "b1", the loop at i = 2 finds m_bookmarks[1] == "b1" and picks "b2", and if no
        /// match is found it falls back to the last entry.
        /// </summary>
        public void GetNextPageOfResults()
        {
            if (!CanNavigateToNextPage)
            {
                return;
            }

            string nextBookmark = m_bookmarks.Last();
            for (int i = m_bookmarks.Count - 1; i > 0; --i)
            {
                if (m_query.SearchParameter.Bookmark == m_bookmarks[i - 1])
                {
                    nextBookmark = m_bookmarks[i];
                    break;
                }
            }

            // Setting the bookmark on the shared parameter makes SearchParameter and
            // CurrentPageInSearch report the requested page before its results arrive.
            m_query.SearchParameter.Bookmark = nextBookmark;
            SearchParameterEx query = new SearchParameterEx(m_query.SearchParameter, false);
            _AsyncSearch(query);
        }

        /// <summary>
        /// Mirrors GetNextPageOfResults; with [null, "b1", "b2"] and current "b2", the loop at i =
        /// 1 finds m_bookmarks[2] == "b2" and picks "b1", and if no match is found it falls back to
        /// the null first entry.
        /// </summary>
        public void GetPreviousPageOfResults()
        {
            if (!CanNavigateToPreviousPage)
            {
                return;
            }

            string prevBookmark = m_bookmarks.First();
            for (int i = 0; i < m_bookmarks.Count - 1; ++i)
            {
                if (m_query.SearchParameter.Bookmark == m_bookmarks[i + 1])
                {
                    prevBookmark = m_bookmarks[i];
                    break;
                }
            }

            m_query.SearchParameter.Bookmark = prevBookmark;
            SearchParameterEx query = new SearchParameterEx(m_query.SearchParameter, false);
            _AsyncSearch(query);
        }

        public delegate void ProcessSearchResultsDelegate(SearchResultEx results);
        /// <summary>
        /// Runs on the dispatcher thread after a successful, non-cancelled worker and is the only
        /// place that grows m_bookmarks.
        /// </summary>
        private void ProcessSearchResults(SearchResultEx results)
        {
            // A run with no SearchResult reaches the error callback with a null exception instead
            // of the results callback.
            if (results == null || results.SearchResult == null)
            {
                if (m_onSearchError != null)
                {
                    m_onSearchError(null, results.IsInternal);
                }
                return;
            }

            // A bookmark is appended only when the last known page was fetched and a non-empty
            // next bookmark came back; from [null], a first page returning "b1" gives [null,
            // "b1"], and fetching page 1 again adds nothing because null is no longer the last
            // entry.
            if (m_query.SearchParameter.Bookmark == m_bookmarks.Last() &&
                results != null && !String.IsNullOrEmpty(results.SearchResult.Bookmark))
            {
                m_bookmarks.Add(results.SearchResult.Bookmark);
            }

            // The results callback always runs before the Success completion for the same run.
            if (m_onSearchResults != null)
            {
                m_onSearchResults(results);
            }

            if (m_onSearchCompleted != null)
            {
                m_onSearchCompleted(SearchCompletedStatus.Success, results.IsInternal);
            }
        }
    }
}
