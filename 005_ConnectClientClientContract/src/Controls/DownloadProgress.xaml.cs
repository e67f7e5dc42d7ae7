/*
 * User control that shows the progress held in the shared download view model singleton and hides
 * itself while that model reports no files to download. The constructor subscribes to the model's
 * PropertyChanged and Dispose removes that handler, so Dispose should be called to end the
 * subscription the singleton holds. A cancel click is passed straight to the model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DownloadProgressViewModel = Connect.Client.ClientContract.ViewModels.DownloadProgress;

namespace Connect.Client.ClientContract.Controls
{
    /// <summary>
    /// Interaction logic for DownloadProgress.xaml.
    /// </summary>
    public partial class DownloadProgress : UserControl, IDisposable
    {
        public DownloadProgress()
        {
            InitializeComponent();
            DownloadProgressViewModel viewModel = DownloadProgressViewModel.Instance;

            this.DataContext = viewModel;
            viewModel.PropertyChanged += DownloadProgressViewModel_PropertyChanged;
        }
        public void Dispose()
        {
            DownloadProgressViewModel viewModel = this.DataContext as DownloadProgressViewModel;
            // Relies on DataContext still being the view model set in the constructor; any other
            // value makes the as-cast give null.
            viewModel.PropertyChanged -= DownloadProgressViewModel_PropertyChanged;
        }
        private void DownloadProgressViewModel_PropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            DownloadProgressViewModel viewModel = DownloadProgressViewModel.Instance;

            switch (e.PropertyName)
            {
                case "NumTotalFilesToDownload":
                    // For example, a count of 0 collapses the control and 3 shows it; until this
                    // property first changes, Visibility keeps whatever value it already had.
                    Visibility = viewModel.NumTotalFilesToDownload == 0
                        ? Visibility.Collapsed : Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DownloadProgressViewModel viewModel = DownloadProgressViewModel.Instance;
            viewModel.CancelDownloads();
        }
    }
}
