/*
 * WPF user control that shows a provider's admin view model: a grid of managed folders, folder
 * statistics and a connection-failure panel. The constructor makes the view model the DataContext,
 * gives the statistics child the view model and SetError as its error callback, and gives the
 * failure panel Refresh as its retry. Refresh and SetError switch between the normal panes and the
 * failure panel, and the handlers send caught exceptions to SetError. Adding, editing and deleting
 * managed locations go through modal dialogs and then through view model calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Client.ContentServiceClient.Windows;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using CtsResources = Connect.Client.ContentServiceClient.Resources;
using DnrResources = Connect.Shared.ResourcesAndLocale.DoNotReferenceDirectly;
using SrlResources = Connect.Shared.ResourcesAndLocale;
using Connectivity.Request.Runtime.Util;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Interaction logic for AdminControl.xaml
    /// </summary>
    public partial class AdminControl : UserControl
    {
        /// <summary>
        /// Public field, also handed to FolderStatsCtrl so both controls work on the same view
        /// model instance.
        /// </summary>
        public AdminControlViewModel m_ViewModel;
        private IContentExplorerProviderApplication _caApp;

        public AdminControl(
            Provider p, 
            IContentExplorerProviderApplication caApp)
        {
            m_ViewModel = p.AdminViewModel;
            _caApp = caApp;
            // Set before InitializeComponent, so the bindings created there resolve against the
            // view model from the start.
            DataContext = m_ViewModel;  

            InitializeComponent();

            // Must follow InitializeComponent, because FolderStatsCtrl is created by it.
            FolderStatsCtrl.m_viewmodel = m_ViewModel;
            FolderStatsCtrl.m_onError = SetError;

            bool findSupport = false;

            try
            {
                // A missing or non-integer setting throws and falls into the catch. Only the exact
                // value 1 turns finding on.
                int svrSupportsFinding = int.Parse(ConfigUtil.GetApplicationSettingExeWins("ContentService.SupportsFindingFileIssues"));
                findSupport = (svrSupportsFinding == 1);
            }
            catch
            {
                findSupport = false;
            }

            // Passes null when finding is off. The cast gives the conditional expression a single
            // delegate type.
            FolderStatsCtrl.SetFindErrorsAction(findSupport ? FindIndexedErrorObjects : (Action<FolderStatisticsControl.FindErrorsData>)null);

            // The failure panel's retry calls Refresh, whose bool result reports whether reloading
            // succeeded.
            ConnectionFailureCtrl.SetRetryFunction(Refresh);
            Refresh();
        }

        private void FindIndexedErrorObjects(FolderStatisticsControl.FindErrorsData data)
        {
            string path = data.Path;
            string id = data.Id;
            string sclass = data.ClassName;

            // The search runs only when the host agrees to make this provider active and show its
            // results.
            if (_caApp.SetThisProviderAsActiveAndShowResults(CtsResources.Resources.ShowIndexingErrors))
            {
                // Matches objects of the given class that have any index-status error value. For
                // class Foo this gives "(<error property>:=*) AND (<class property>:=Foo)", with
                // the class name inserted unquoted.
                string query = string.Format("({0}:=*) AND ({1}:={2})", DnrResources.PropertiesResources.SysProp_IndexStatusError_PropertyName, SrlResources.Properties.SysProp_Class_PropertyName, sclass);
                
                m_ViewModel.Search(query);
            }

        }

        /// <summary>
        /// Hides the four normal panes and shows the status grid and failure panel. The network
        /// name falls back to empty when no view model is set.
        /// </summary>
        private void SetError(Exception ex)
        {
            AdminImage.Visibility = Visibility.Hidden;
            AdminTitle.Visibility = Visibility.Hidden;
            MainTab.Visibility = Visibility.Hidden;
            AdminInfoGrid.Visibility = Visibility.Hidden;
            ProviderStatusGrid.Visibility = Visibility.Visible;

            ConnectionFailureCtrl.Visibility = Visibility.Visible;
            ConnectionFailureCtrl.SetData(ex.Message, ex, m_ViewModel!=null ? m_ViewModel.NetworkName:string.Empty, false);
            ConnectionFailureCtrl.BringIntoView();
        }

        /// <summary>
        /// Restores the normal panes first, so a successful retry clears an earlier failure. It
        /// returns false and shows the failure panel when UpdateContentSource throws, and true
        /// otherwise.
        /// </summary>
        bool Refresh()
        {
            // The selection is saved before reloading, because the update can reset the grid.
            int current = this.MainDataGrid.SelectedIndex;

            ConnectionFailureCtrl.Visibility = Visibility.Hidden;
            ProviderStatusGrid.Visibility = Visibility.Hidden;

            AdminImage.Visibility = Visibility.Visible;
            AdminTitle.Visibility = Visibility.Visible;
            MainTab.Visibility = Visibility.Visible;
            AdminInfoGrid.Visibility = Visibility.Visible;

            try
            {
                m_ViewModel.UpdateContentSource();
            }
            catch (Exception ex)
            {
                SetError(ex);
                return false;
            }


            MainDataGrid.Focus();
            // Keeps the old index when the item count is at least that index, otherwise selects
            // row 0. For example, with current 3 and 2 items, row 0 is selected; with nothing
            // selected, -1 is kept.
            MainDataGrid.SelectedIndex = MainDataGrid.Items.Count >= current ? current : 0;

            return true;
        }

        private void ManageButton_Click(object sender, RoutedEventArgs e)
        {
            Window window = Window.GetWindow(this);
            FolderBrowser folderBrowser = new FolderBrowser {DataContext=new FolderViewModel(m_ViewModel), Owner = window, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            
            if (folderBrowser.ShowDialog() == true)
            {
                try
                {
                    // The new location holds only the chosen path. The edit dialog opened with
                    // newfolder true fills in the rest.
                    ManagedLocation fd = new ManagedLocation();
                    fd.LocalPath = folderBrowser.SelectedFolder;
                    ShowEditDialog(true, fd);
                }
                catch (Exception ex)
                {
                    this.SetError(ex);
                }
            }
        }

        private void MenuItem_ClickDelete(object sender, RoutedEventArgs e)
        {
            // Delete works only for a local view model. The context menu is also suppressed
            // otherwise.
            if (((AdminControlViewModel)DataContext).IsLocal)
            {
                if (MainDataGrid.SelectedValue == null) return;

                MessageBoxResult result = MessageBox.Show(CtsResources.Resources.RemoveWatchFolderQuestion, CtsResources.Resources.RemoveFolderLabel, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    try
                    {
                        var fd = MainDataGrid.SelectedValue as ManagedLocation;
                        m_ViewModel.DeleteManagedLocation(fd.LocalPath);
                        MainDataGrid.Focus();
                        if (m_ViewModel.ManagedLocations.Count > 0)
                            MainDataGrid.SelectedIndex = 0;
                    }
                    catch (Exception ex)
                    {
                        this.SetError(ex);
                    }
                    // After either branch, the first row is selected again.
                    MainDataGrid.Focus();
                    MainDataGrid.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Does nothing for a null selection. On OK, a new folder is first registered with
        /// SetManagedLocation and then updated, while an existing one is only updated.
        /// </summary>
        private void ShowEditDialog(bool newfolder, object selected)
        {
            try
            {
                int current = MainDataGrid.SelectedIndex;

                if (selected == null)
                    return;

                FolderDetailsControl folderDetails = new FolderDetailsControl(newfolder);
                folderDetails.Owner = Window.GetWindow(this);
                folderDetails.Select(this.m_ViewModel, selected);

                if (folderDetails.ShowDialog() == true)
                {
                    var fd = folderDetails.DataContext as ManagedLocation;
                    if (newfolder)
                    {
                        // Creates the entry with an empty network path and description, so that
                        // the following update can apply the dialog's values to an existing
                        // location.
                        m_ViewModel.SetManagedLocation(fd.LocalPath, string.Empty, string.Empty);
                        m_ViewModel.UpdateManagedLocation(fd.LocalPath, fd.NetworkPath, fd.Description, fd.Mapping);
                    }
                    else
                    {
                        m_ViewModel.UpdateManagedLocation(fd.LocalPath, fd.NetworkPath, fd.Description, fd.Mapping);
                    }
                }
                else
                {
                    // A cancelled dialog that carries an exception shows the failure panel and
                    // skips restoring the selection. A plain cancel reloads the content source.
                    if (folderDetails.ResultException != null)
                    {
                        this.SetError(folderDetails.ResultException);
                        return;
                    }
                    m_ViewModel.UpdateContentSource();
                }

                MainDataGrid.Focus();
                MainDataGrid.SelectedIndex = current;
            }
            catch (Exception ex)
            {
                this.SetError(ex);
            }
        }

        private void MenuItem_ClickEdit(object sender, RoutedEventArgs e)
        {
            if (((AdminControlViewModel)DataContext).IsLocal)
                ShowEditDialog(false, MainDataGrid.SelectedValue);
        }

        private void Source_btn_Click(object sender, RoutedEventArgs e)
        {
            ProviderName providerName = new ProviderName(this.m_ViewModel);
            providerName.Owner = Window.GetWindow(this);
            providerName.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // OK applies the text box value as the display name. Cancel calls
            // ResetContentSourceDisplayName instead.
            if (providerName.ShowDialog() == true)
            {
                try
                {
                    m_ViewModel.SetContentSourceDisplayName(providerName.ProviderName_text.Text);
                }
                catch (Exception ex)
                {
                    this.SetError(ex);
                }
            }
            else
            {
                m_ViewModel.ResetContentSourceDisplayName();
            }
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void ContextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled suppresses the context menu, so edit and delete are
            // unavailable unless the view model is local.
            e.Handled = !this.m_ViewModel.IsLocal;
        }

    }
}
