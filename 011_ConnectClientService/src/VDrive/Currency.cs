using System;
using System.Xml.Serialization;
using Connect.Client.Service;
using Connect.Service.Contracts.Currency;

namespace Connectivity.Request.VDrive.Currency
{
    /// <summary>
    /// A content server the explorer shows: its host ("host" or "host:port").
    /// </summary>
    public class ContentSource
    {
        public ContentSource(string hostName)
        {
            HostName = hostName;
        }

        public string HostName { get; private set; }

        /// <summary>
        /// Whether the host is this machine (the port, if given, aside).
        /// </summary>
        public bool IsLocalMachine
        {
            get { return Utils.IsLocalIpAddress(HostName.Split(':')[0]); }
        }
    }

    /// <summary>
    /// A search: the query with the page to get (Bookmark, none for the first), how the user
    /// started it and a tag that the result carries back.
    /// </summary>
    public class SearchParameter : Query
    {
        public enum SearchTypeEnum
        {
            Unchanged,
            Basic,
            Advanced,
        }

        public SearchTypeEnum SearchType { get; set; }

        [XmlIgnore]
        public object Tag { get; set; }
    }

    /// <summary>
    /// A page of hits: the total, the hits and the bookmark of the next page (null on the last).
    /// </summary>
    public class SearchResult
    {
        public SearchResult(long totalHits, Entity[] hits, string bookmark)
        {
            TotalHits = totalHits;
            Hits = hits ?? new Entity[0];
            Bookmark = bookmark;
        }

        public long TotalHits { get; private set; }

        public Entity[] Hits { get; private set; }

        public string Bookmark { get; private set; }

        public object Tag { get; set; }
    }

    public enum SearchCompletedStatus
    {
        Success,
        Cancelled,
        InvalidQuery,
    }
}
