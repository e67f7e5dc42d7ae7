using System;
using System.Windows;
using System.Windows.Controls;
using Connect.Client.ContentServiceClient.ViewModels;
using Connectivity.Request.VDrive;
using Connectivity.Request.VDrive.Request;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// The content source's statistics (folders, files, errors...), read when the control is
    /// shown, and the button that finds the files that could not be indexed.
    /// </summary>
    public partial class FolderStatisticsControl : UserControl
    {
        /// <summary>What to look for when finding the files with errors.</summary>
        public class FindErrorsData
        {
            public string Path { get; set; }

            public string Id { get; set; }

            public string ClassName { get; set; }
        }

        public AdminControlViewModel m_viewmodel;
        /// <summary>Where a failed request goes: the administration's error display (AdminControl.SetError).</summary>
        public Action<Exception> m_onError;
        private Action<FindErrorsData> m_findErrors;

        public FolderStatisticsControl()
        {
            InitializeComponent();
            IsVisibleChanged += (s, e) => { if (IsVisible) Update(); };
        }

        /// <summary>Null hides the button.</summary>
        public void SetFindErrorsAction(Action<FindErrorsData> findErrors)
        {
            m_findErrors = findErrors;
            FindErrorsButton.Visibility = findErrors == null ? Visibility.Collapsed : Visibility.Visible;
        }

        private void Update()
        {
            try
            {
                StatisticsRequest request = new StatisticsRequest(m_viewmodel.NetworkName);
                VDriveRequestManager.Instance.Execute(request);
                StatisticsList.ItemsSource = request.Result;
            }
            catch (Exception ex)
            {
                m_onError(ex);
            }
        }

        private void FindErrorsButton_Click(object sender, RoutedEventArgs e)
        {
            m_findErrors(new FindErrorsData { ClassName = "Connect.FileSystem.File" });
        }
    }
}
