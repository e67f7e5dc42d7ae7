using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests.ContentService
{
    /// <summary>
    /// The content server stand-in running in the test's process on a free loopback port, over a
    /// data folder of its own; the client reads the configuration that ships with part 011.
    /// </summary>
    sealed class ContentServerRun : IDisposable
    {
        /// <summary>The client's configuration, loaded as the client's start loads it.</summary>
        static ContentServerRun()
        {
            Connect.Client.ClientApplication.Helpers.ClientConfiguration.Load();
        }

        private readonly bool m_ownsData;

        /// <summary>A server over a new data folder, deleted again when the server stops.</summary>
        public ContentServerRun() : this(NewFolder())
        {
            m_ownsData = true;
        }

        public ContentServerRun(string dataFolder)
        {
            DataFolder = dataFolder;
            Port = FreePort();
            Server = new global::ContentService.ContentServer(Port, dataFolder);
            Server.Start();
        }

        public string DataFolder { get; private set; }
        public int Port { get; private set; }
        public global::ContentService.ContentServer Server { get; private set; }

        /// <summary>What ClientContent is given: the loopback address with the port.</summary>
        public string Host
        {
            get { return "127.0.0.1:" + Port; }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A new folder inside the data folder (gone with it).</summary>
        public string NewFolder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(DataFolder, name)).FullName;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "content-service-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void Dispose()
        {
            Server.Stop();
            if (m_ownsData)
                Directory.Delete(DataFolder, true);
        }
    }
}
