/*
 * Each request carries its inputs in fields, runs once against a ClientContent for its server in
 * Execute and keeps what came back in Result. WriteInputData and ReadInputData store and restore
 * those inputs as XML. WriteOutputData renders the result so that ValidateRequest can compare it
 * with the recorded output. The private parameterless constructors leave every field unset until
 * ReadInputData fills them.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Serialization;
using Connect.Client.Service;
using Connect.Service.Contracts.Currency;
using Connectivity.Request.Runtime;
using Connectivity.Request.Runtime.Attributes;
using Connectivity.Request.VDrive.Currency;

namespace Connectivity.Request.VDrive.Request
{
    /// <summary>
    /// A request to a content server; a replay of it is valid when its result is the recorded one.
    /// </summary>
    public abstract class VDriveRequest : IRequest
    {
        public abstract void Execute(RequestContext rc);

        public abstract void WriteInputData(XmlWriter writer);

        public abstract void ReadInputData(XmlReader reader);

        public abstract void WriteOutputData(XmlWriter writer);

        public bool ValidateRequest(RequestContext rc, ref string validationMessage)
        {
            // The context's request instance must be a RecordedRequestInstance, or the cast
            // throws; OutputMatches decides whether this request's output equals the recorded one.
            if (((RecordedRequestInstance)rc.RequestInstance).OutputMatches(this))
                return true;
            // Set only on a mismatch; when the output matches, the caller's message is left as it
            // was.
            validationMessage = "the result differs from the recorded one.";
            return false;
        }
    }

    /// <summary>
    /// A page of a search (ClientContent.Search, or BackgroundSearch when the search is internal).
    /// </summary>
    [Request("SearchRequest", 1, "34030126-fb48-4d91-af00-91a4522b0ebd")]
    public class SearchRequest : VDriveRequest
    {
        /// <summary>
        /// Built once and shared, because the framework does not cache serializers made with
        /// attribute overrides.
        /// </summary>
        private static readonly XmlSerializer s_parameterSerializer = new XmlSerializer(typeof(SearchParameter), GroupRuleTypeName());

        private SearchParameter m_parameter;
        private string m_server;
        private bool m_isInternal;

        private SearchRequest() { }

        public SearchRequest(SearchParameter parameter, string server, bool isInternal)
        {
            m_parameter = parameter;
            m_server = server;
            m_isInternal = isInternal;
        }

        /// <summary>
        /// The rules of groups and of conditions are both enums named RuleType: the group's is
        /// written under another XML name.
        /// </summary>
        private static XmlAttributeOverrides GroupRuleTypeName()
        {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            // Without this override, building the serializer fails, because two types would map to
            // the same XML type name.
            overrides.Add(typeof(Query.Group.RuleType), new XmlAttributes { XmlType = new XmlTypeAttribute("GroupRuleType") });
            return overrides;
        }

        /// <summary>
        /// Null when the client's error handler took the failure.
        /// </summary>
        public SearchResult Result { get; private set; }

        public override void Execute(RequestContext rc)
        {
            ClientContent client = new ClientContent(m_server);
            // Internal searches go through BackgroundSearch and all others through Search, both
            // with the same parameter.
            SearchResults results = m_isInternal ? client.BackgroundSearch(m_parameter) : client.Search(m_parameter);
            // TotalResults, Results and Bookmark map onto SearchResult, whose constructor turns
            // null hits into an empty array.
            Result = results == null ? null : new SearchResult(results.TotalResults, results.Results, results.Bookmark);
        }

        public override void WriteInputData(XmlWriter writer)
        {
            // The attributes must be written before the serializer adds the SearchParameter child
            // element, because an attribute cannot follow a child element.
            writer.WriteAttributeString("Server", m_server);
            // bool.ToString writes "True" or "False", which bool.Parse reads back in
            // ReadInputData.
            writer.WriteAttributeString("Internal", m_isInternal.ToString());
            s_parameterSerializer.Serialize(writer, m_parameter);
        }

        public override void ReadInputData(XmlReader reader)
        {
            // This moves the reader onto the request's element so that GetAttribute reads the
            // Server and Internal attributes written above.
            reader.MoveToContent();
            m_server = reader.GetAttribute("Server");
            m_isInternal = bool.Parse(reader.GetAttribute("Internal"));
            // The serializer wrote the parameter under its type name as the root element;
            // Deserialize must start on that element.
            reader.ReadToDescendant("SearchParameter");
            m_parameter = (SearchParameter)s_parameterSerializer.Deserialize(reader);
        }

        public override void WriteOutputData(XmlWriter writer)
        {
            // A search whose failure went to the error handler writes no output at all.
            if (Result == null)
                return;
            writer.WriteAttributeString("TotalHits", Result.TotalHits.ToString(CultureInfo.InvariantCulture));
            // A null bookmark on the last page is written as an empty string.
            writer.WriteAttributeString("Bookmark", Result.Bookmark ?? string.Empty);
            foreach (Entity hit in Result.Hits)
            {
                writer.WriteStartElement("Hit");
                writer.WriteAttributeString("Id", hit.Id.ToString());
                foreach (Property property in hit.Properties)
                {
                    writer.WriteStartElement("Property");
                    writer.WriteAttributeString("Id", property.Id);
                    // Invariant formatting keeps the text independent of the machine's culture;
                    // for example, a double 1.5 is always "1.5", never "1,5".
                    writer.WriteAttributeString("Value", Convert.ToString(property.Value, CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// The statistics of a content server (folders, files, errors, locations, queued jobs).
    /// </summary>
    [Request("StatisticsRequest", 1, "bb4c7e66-b58e-4040-8691-35ff9bf31f57")]
    public class StatisticsRequest : VDriveRequest
    {
        private string m_server;

        private StatisticsRequest() { }

        public StatisticsRequest(string server)
        {
            m_server = server;
        }

        public Statistic[] Result { get; private set; }

        public override void Execute(RequestContext rc)
        {
            Result = new ClientContent(m_server).GetStatistics();
        }

        public override void WriteInputData(XmlWriter writer)
        {
            writer.WriteAttributeString("Server", m_server);
        }

        public override void ReadInputData(XmlReader reader)
        {
            reader.MoveToContent();
            m_server = reader.GetAttribute("Server");
        }

        public override void WriteOutputData(XmlWriter writer)
        {
            // A null result writes no Statistic elements, the same as an empty one.
            foreach (Statistic statistic in Result ?? new Statistic[0])
            {
                writer.WriteStartElement("Statistic");
                writer.WriteAttributeString("Name", statistic.Name);
                writer.WriteAttributeString("Value", Convert.ToString(statistic.Value, CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// The id of the indexed folder at a path (Guid.Empty when the server has none).
    /// </summary>
    [Request("FindFolderRequest", 1, "0c58b808-00ed-4bcf-9b12-4c6e0651e97a")]
    public class FindFolderRequest : VDriveRequest
    {
        private string m_location;
        private string m_server;

        private FindFolderRequest() { }

        public FindFolderRequest(string location, string server)
        {
            m_location = location;
            m_server = server;
        }

        public Guid Result { get; private set; }

        public override void Execute(RequestContext rc)
        {
            Result = new ClientContent(m_server).GetManagedFolderId(m_location);
        }

        public override void WriteInputData(XmlWriter writer)
        {
            writer.WriteAttributeString("Location", m_location);
            writer.WriteAttributeString("Server", m_server);
        }

        public override void ReadInputData(XmlReader reader)
        {
            reader.MoveToContent();
            m_location = reader.GetAttribute("Location");
            m_server = reader.GetAttribute("Server");
        }

        public override void WriteOutputData(XmlWriter writer)
        {
            // The id is written in the Guid's default hyphenated form; a folder that is not found
            // appears as the all-zero Guid.
            writer.WriteAttributeString("Id", Result.ToString());
        }
    }

    /// <summary>
    /// An image read from its address (a thumbnail of the server's image store); a failure is kept
    /// on the result with the address in its Data.
    /// </summary>
    public class GetImageResult
    {
        /// <summary>
        /// This is the key under which the failing address is stored in the exception's Data.
        /// </summary>
        public const string EXCEPTION_DATA_FILE_NAME = "Connectivity.Request.VDrive.ImageFileName";

        public GetImageResult(ImageSource imageSource, Exception exception)
        {
            ImageSource = imageSource;
            Exception = exception;
        }

        public ImageSource ImageSource { get; private set; }

        public Exception Exception { get; private set; }
    }

    [Request("GetImageByUriRequest", 1, "30df1a15-7c79-4419-b5fa-6e364d4389fb")]
    public class GetImageByUriRequest : VDriveRequest
    {
        private string m_uri;
        private int? m_decodePixelWidth;

        private GetImageByUriRequest() { }

        /// <summary>
        /// decodePixelWidth, when given, is the width the image is decoded to.
        /// </summary>
        public GetImageByUriRequest(string uri, int? decodePixelWidth)
        {
            m_uri = uri;
            m_decodePixelWidth = decodePixelWidth;
        }

        public GetImageResult Result { get; private set; }

        public override void Execute(RequestContext rc)
        {
            try
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad reads the whole image during EndInit, so the image no longer depends on
                // the source after loading.
                image.CacheOption = BitmapCacheOption.OnLoad;
                // RelativeOrAbsolute accepts relative addresses as well; a malformed string throws
                // here and ends up in the catch below.
                image.UriSource = new Uri(m_uri, UriKind.RelativeOrAbsolute);
                if (m_decodePixelWidth.HasValue)
                    image.DecodePixelWidth = m_decodePixelWidth.Value;
                image.EndInit();
                // A frozen image cannot change, so it can be handed to another thread.
                image.Freeze();
                Result = new GetImageResult(image, null);
            }
            catch (Exception ex)
            {
                // This keeps the address with the error, so whoever shows it can name the image
                // that failed.
                ex.Data[GetImageResult.EXCEPTION_DATA_FILE_NAME] = m_uri;
                Result = new GetImageResult(null, ex);
            }
        }

        public override void WriteInputData(XmlWriter writer)
        {
            writer.WriteAttributeString("Uri", m_uri);
            // The attribute is left out when there is no width; ReadInputData turns its absence
            // back into null.
            if (m_decodePixelWidth.HasValue)
                writer.WriteAttributeString("DecodePixelWidth", m_decodePixelWidth.Value.ToString(CultureInfo.InvariantCulture));
        }

        public override void ReadInputData(XmlReader reader)
        {
            reader.MoveToContent();
            m_uri = reader.GetAttribute("Uri");
            string width = reader.GetAttribute("DecodePixelWidth");
            // This parse fails on any text other than an invariant-culture integer.
            m_decodePixelWidth = width == null ? (int?)null : int.Parse(width, CultureInfo.InvariantCulture);
        }

        public override void WriteOutputData(XmlWriter writer)
        {
            // Only whether the image loaded is recorded ("True" or "False"), so the comparison
            // does not depend on the image's pixels.
            writer.WriteAttributeString("Loaded", (Result != null && Result.ImageSource != null).ToString());
        }
    }
}
