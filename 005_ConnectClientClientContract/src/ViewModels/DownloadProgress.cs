using System.ComponentModel;

namespace Connect.Client.ClientContract.ViewModels
{
    /// <summary>
    /// The progress of the files being downloaded, shared by every download-progress control: how
    /// many files there are to download and how many are done. A change raises PropertyChanged.
    /// </summary>
    public class DownloadProgress : INotifyPropertyChanged
    {
        private static readonly DownloadProgress s_instance = new DownloadProgress();

        private int m_numTotalFilesToDownload;
        private int m_numCurrentFilesDownloaded;

        public static DownloadProgress Instance
        {
            get { return s_instance; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The files to download; 0 hides the progress controls.</summary>
        public int NumTotalFilesToDownload
        {
            get { return m_numTotalFilesToDownload; }
            set
            {
                m_numTotalFilesToDownload = value;
                Notify("NumTotalFilesToDownload");
            }
        }

        public int NumCurrentFilesDownloaded
        {
            get { return m_numCurrentFilesDownloaded; }
            set
            {
                m_numCurrentFilesDownloaded = value;
                Notify("NumCurrentFilesDownloaded");
            }
        }

        /// <summary>
        /// Drops the downloads that are left: nothing is left to download, so the controls hide.
        /// </summary>
        public void CancelDownloads()
        {
            NumCurrentFilesDownloaded = 0;
            NumTotalFilesToDownload = 0;
        }

        private void Notify(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
