namespace Connect.Client.ContentServiceClient.Utils
{
    /// <summary>
    /// A disk share of a server: its name and the local path it shares (empty when unknown).
    /// </summary>
    public class ShareFolder
    {
        public ShareFolder(string server, string netPath, string path)
        {
            Server = server;
            NetPath = netPath;
            Path = path;
        }

        public string Server { get; private set; }

        public string NetPath { get; private set; }

        public string Path { get; private set; }
    }
}
