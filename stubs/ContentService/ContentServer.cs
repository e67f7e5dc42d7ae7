// Stand-in for the content server (README, "Stand-ins"): the host. It serves the information
// contract and the 2013 client contract of part 013 over plain HTTP (BasicHttpBinding) on a
// loopback port:
//   http://127.0.0.1:<port>/ContentService/Information   IServiceInformationContract
//   http://127.0.0.1:<port>/ContentService/2013          R2013 IClientContentContract
// Program runs it as a console program; tests can run it inside their own process.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Connect.Extraction;
using Connect.FileStore;
using Connect.Service.Contracts.Information;
using Connect.Service.Contracts.R2013;

namespace ContentService
{
    public class ContentServer : IDisposable
    {
        public const string InformationPath = "ContentService/Information";
        public const string ClientContentPath = "ContentService/2013";

        private ServiceHost m_informationHost;
        private ServiceHost m_clientContentHost;

        /// <summary>
        /// A server for the data folder (created when missing), to listen on 127.0.0.1:port.
        /// </summary>
        public ContentServer(int port, string dataFolder)
        {
            Port = port;
            Store = new ContentStore(dataFolder);
            Extraction = ExtractionManagerFactory.GetExtractionManager();
            Index = new ContentIndex(Extraction);
            BaseAddress = new Uri(string.Format("http://127.0.0.1:{0}/", port));
        }

        public int Port { get; private set; }
        public Uri BaseAddress { get; private set; }
        public ContentStore Store { get; private set; }
        /// <summary>Part 014's extraction manager, from the Connect/Extraction configuration section.</summary>
        public IExtractionManager Extraction { get; private set; }
        public ContentIndex Index { get; private set; }

        /// <summary>How many entities a page of search results holds.</summary>
        public int PageSize { get; set; } = 100;

        /// <summary>The log file that GetConfiguration reports; the program sets it.</summary>
        public string LogFilePath { get; set; }

        /// <summary>The folder of part 016's image store (thumbnails), from the Connect/FileStore configuration section.</summary>
        public string ImageStoreLocation
        {
            get { return ImageStore.GetClientVisableImageStorePath(); }
        }

        /// <summary>Indexes the managed locations again.</summary>
        public void Reindex()
        {
            Index.Crawl(Store.Locations.Select(l => l.LocalPath).ToArray());
        }

        /// <summary>
        /// Raised as each request of the client contract starts, with the operation's name and the
        /// culture name the client sent in its ContentExplorer.ClientLocaleName header (null when
        /// it sent none).
        /// </summary>
        public event Action<string, string> RequestReceived;

        internal void OnRequestReceived(string operation, string clientLocale)
        {
            Action<string, string> handler = RequestReceived;
            if (handler != null)
                handler(operation, clientLocale);
        }

        public void Start()
        {
            Reindex();
            m_informationHost = Open(new InformationService(), typeof(IServiceInformationContract), InformationPath);
            m_clientContentHost = Open(new ClientContentService(this), typeof(IClientContentContract), ClientContentPath);
        }

        private ServiceHost Open(object service, Type contract, string path)
        {
            var host = new ServiceHost(service, new Uri(BaseAddress, path));
            host.AddServiceEndpoint(contract, new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 }, string.Empty);
            host.Open();
            return host;
        }

        public void Stop()
        {
            Close(ref m_clientContentHost);
            Close(ref m_informationHost);
            Index.Stop();
        }

        private static void Close(ref ServiceHost host)
        {
            if (host == null)
                return;
            try
            {
                host.Close();
            }
            catch (Exception)
            {
                host.Abort();
            }
            host = null;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
