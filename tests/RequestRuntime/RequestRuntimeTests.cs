/*
 * Drives the request runtime against a content server run. It covers a request executed between
 * begin and end events, requests recorded to a package and replayed, a submit to the job queue
 * while a job runs, a validation failure on replay, and a search paged through its bookmark.
 * Drawings seeds each run with three files in a managed folder and sets the page size to 2, so a
 * search over them spans two pages. Recordings and replay summaries are packages, and
 * ReplaySummary reads their ReplaySummary.xml part to check the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests.RequestRuntime
{
    using Connect.Client.Service;
    using Connect.Service.Contracts.Currency;
    using Connectivity.Request.Runtime;
    using Connectivity.Request.Runtime.Threading;
    using Connectivity.Request.VDrive;
    using Connectivity.Request.VDrive.Currency;
    using Connectivity.Request.VDrive.Request;
    using Tests.ContentService;

    public class RequestRuntimeTests
    {
        /// <summary>A managed folder of three drawings on a server whose pages are two hits long.</summary>
        static string Drawings(ContentServerRun run)
        {
            // Each file holds only its own name, since the counts and searches depend on names
            // alone.
            string drawings = run.NewFolder("drawings");
            foreach (string name in new[] { "A.dwg", "B.dwg", "C.dwg" })
                File.WriteAllText(Path.Combine(drawings, name), name);
            // The folder becomes managed content before any request runs, so statistics and
            // searches see the three files.
            new ClientContent(run.Host).SetManagedLocation(drawings, "", "");
            // With pages of two, the three hits need a second page: A and B first, then C.
            run.Server.PageSize = 2;
            return drawings;
        }

        /// <summary>The drawings by name.</summary>
        static SearchParameter DrawingSearch()
        {
            // The one required condition matches Name@system against *.dwg. Sorting on the same
            // property gives the order A, B, C that the paging test asserts.
            var dwg = new QueryCondition { Property = new Property("Name@system", "Name", "*.dwg", true), Operator = QueryCondition.OperatorType.EQ, Rule = QueryCondition.RuleType.Must };
            return new SearchParameter { Conditions = new[] { dwg }, Sort = new[] { new Query.SortProperty { Name = "Name@system" } } };
        }

        static string[] Names(SearchResult result)
        {
            // Each hit must carry Name@system exactly once, or Single throws.
            return result.Hits.Select(h => (string)h.Properties.Single(p => p.Id == "Name@system").Value).ToArray();
        }

        static XElement ReplaySummary(string path)
        {
            // The package is opened read-only. XElement.Load reads the whole part before the using
            // disposes the package.
            using (Package package = Package.Open(path, FileMode.Open, FileAccess.Read))
                return XElement.Load(package.GetPart(new Uri("/ReplaySummary.xml", UriKind.Relative)).GetStream());
        }

        [Fact]
        public void LibraryNamedInConfigRunsItsRequestBetweenBeginAndEnd()
        {
            using (var run = new ContentServerRun())
            {
                Drawings(run);
                var runtime = new RequestRuntime();
                var events = new List<string>();
                // The handlers append in event order, so the assertion below also checks that
                // begin came before end.
                runtime.RequestBegin += (s, e) => events.Add("begin " + e.RequestAttribute.Name);
                runtime.RequestEnd += (s, e) => events.Add("end " + e.RequestEventArgs.RequestAttribute.Name);
                // Start runs before any executor, recorder or player is created, as in every
                // RequestRuntime test here.
                runtime.Start();

                var request = new StatisticsRequest(run.Host);
                runtime.CreateExecutor().Execute(request);
                Assert.Equal(new[] { "begin StatisticsRequest", "end StatisticsRequest" }, events);
                // Files is one statistic among several, found by name. Its value is a long, so the
                // expected 3 is written 3L so that Equal compares like types.
                Assert.Equal(3L, request.Result.Single(s => s.Name == "Files").Value);
            }
        }

        [Fact]
        public void ThreeRecordedRequestsReplayAsMatching()
        {
            using (var run = new ContentServerRun())
            {
                string drawings = Drawings(run), recording = Path.Combine(run.DataFolder, "run.ize"), summary = Path.Combine(run.DataFolder, "replay.ize");
                var runtime = new RequestRuntime();
                runtime.Start();
                // Requests go through the recorder's executor so that they are written to the
                // recording. Close ends the recording before the player reads it.
                RequestRecorder recorder = runtime.CreateRecorder(recording);
                recorder.RequestExecutor.Execute(new StatisticsRequest(run.Host));
                recorder.RequestExecutor.Execute(new SearchRequest(DrawingSearch(), run.Host, false));
                recorder.RequestExecutor.Execute(new FindFolderRequest(drawings, run.Host));
                recorder.Close();

                runtime.CreatePlayer(recording, summary).Play();
                XElement replay = ReplaySummary(summary);
                Assert.Equal("True", (string)replay.Attribute("Success"));
                // Three requests, one execution each: the class summary counts 3, and
                // RequestExecutions holds one element per request.
                Assert.Equal("3", (string)replay.Element("RequestClasses").Attribute("Executions"));
                Assert.Equal(3, replay.Element("RequestExecutions").Elements().Count());

                // A recording that holds no request replays as matching too.
                string empty = Path.Combine(run.DataFolder, "empty.ize"), emptySummary = Path.Combine(run.DataFolder, "empty-replay.ize");
                // Closing a recorder at once gives a recording that holds no request.
                runtime.CreateRecorder(empty).Close();
                runtime.CreatePlayer(empty, emptySummary).Play();
                Assert.Equal("True", (string)ReplaySummary(emptySummary).Attribute("Success"));
            }
        }

        /// <summary>
        /// A job that only runs the given action. Both base constructor arguments are null.
        /// </summary>
        sealed class Step : Job
        {
            readonly Action m_step;
            public Step(Action step) : base(null, null) { m_step = step; }
            protected override void OnExecute(JobPercentCompleteHandler percentComplete) { m_step(); }
        }

        [Fact]
        public void JobQueueTakesASubmitWhileAJobRuns()
        {
            var queue = new JobQueue();
            bool submitted = false;
            queue.Submit(new Step(() =>
            {
                // The second submit runs on another thread while the first job is still executing.
                // Join waits up to five seconds, so submitted is false if Submit does not return
                // while that job runs.
                var submitter = new System.Threading.Thread(() => queue.Submit(new Step(() => { })));
                submitter.Start();
                submitted = submitter.Join(5000);
            }));
            // Shutdown is called after the first submit, and the assertion then reads the flag
            // that the job set.
            queue.Shutdown();
            Assert.True(submitted);
        }

        [Fact]
        public void ChangedResultFailsValidationAndIsReported()
        {
            using (var run = new ContentServerRun())
            {
                string drawings = Drawings(run), recording = Path.Combine(run.DataFolder, "run.ize"), summary = Path.Combine(run.DataFolder, "replay.ize");
                var runtime = new RequestRuntime();
                runtime.Start();
                RequestRecorder recorder = runtime.CreateRecorder(recording);
                recorder.RequestExecutor.Execute(new SearchRequest(DrawingSearch(), run.Host, false));
                recorder.Close();
                // A fourth drawing plus a reindex change what the recorded search returns, so the
                // replayed result no longer matches.
                File.WriteAllText(Path.Combine(drawings, "D.dwg"), "D");
                run.Server.Reindex();

                // Play throws on the mismatch. The summary is still written, with Success False
                // and the same message under ReplayFailure.
                var error = Assert.Throws<RequestValidationFailureException>(() => runtime.CreatePlayer(recording, summary).Play());
                Assert.Equal("Request 'SearchRequest' failed validation: the result differs from the recorded one.", error.Message);
                XElement replay = ReplaySummary(summary);
                Assert.Equal("False", (string)replay.Attribute("Success"));
                Assert.Equal(error.Message, (string)replay.Element("ReplayFailure").Element("Message"));
            }
        }

        [Fact]
        public void SearchRequestGetsTheNextPageThroughItsBookmark()
        {
            using (var run = new ContentServerRun())
            {
                Drawings(run);
                SearchParameter search = DrawingSearch();
                var first = new SearchRequest(search, run.Host, false);
                // Both pages run through the VDriveRequestManager instance rather than a runtime
                // executor.
                VDriveRequestManager.Instance.Execute(first);
                // The same SearchParameter is reused with the first page's bookmark, so the second
                // request continues after B.
                search.Bookmark = first.Result.Bookmark;
                var second = new SearchRequest(search, run.Host, false);
                VDriveRequestManager.Instance.Execute(second);

                Assert.Equal(3, first.Result.TotalHits);
                Assert.Equal(new[] { "A.dwg", "B.dwg" }, Names(first.Result));
                Assert.Equal(new[] { "C.dwg" }, Names(second.Result));
                // The last page carries no bookmark, which tells the caller there is nothing more
                // to fetch.
                Assert.Null(second.Result.Bookmark);
            }
        }
    }
}
