/*
 * Removes a managed folder location after the user confirms, then refreshes the top-level folder
 * list. The command is offered only when no search string is set, no search scope is named and the
 * service is local. Execute shows a Yes/No dialog, asks HomeViewModel to remove the hit's
 * Location, waits briefly, then re-runs the top-level folder search.
 */
using System;
using System.Windows;
using System.Threading;

using Connectivity.Request.VDrive.Request;

namespace Connect.Client.ContentServiceClient.Commands
{
    class RemoveFolder : Connect.Client.ProviderFramework.Currency.Interfaces.IProviderCommand, Connect.Client.ClientFramework.Currency.Interfaces.IContentExplorerCommand
    {
        ViewModels.HomeViewModel m_HomeViewModel;

        public RemoveFolder(ViewModels.HomeViewModel vm)
            : base() 
        {
            m_HomeViewModel = vm;
        }

        #region IProviderCommand Members

        public bool CanExecute(object parameter)
        {
            // All three conditions must hold. Any active search, any scope, or a non-local service
            // hides the command.
            return string.IsNullOrEmpty(m_HomeViewModel.LastSearchString) && string.IsNullOrEmpty(m_HomeViewModel.SearchScopePath.Name) && m_HomeViewModel.IsLocalService;
        }

        public void Execute(object parameter)
        {
            // Assumes the parameter is a SearchHit. Only its Location is used to identify the
            // managed location.
            Currencies.SearchHit location = parameter as Currencies.SearchHit;
            MessageBoxResult dialogResult = MessageBox.Show(Resources.Resources.RemoveMgdLocationMsg,
                                                                        Resources.Resources.RemoveMgdLocationTitle,
                                                                        MessageBoxButton.YesNo,
                                                                        MessageBoxImage.Asterisk);

            // Any answer other than Yes leaves everything unchanged.
            if (dialogResult == MessageBoxResult.Yes)
            {
                m_HomeViewModel.RemoveManagedLocation(location.Location);
                Thread.Sleep(500); //vault needs time to update location; seems background job should happen in a fraction of a second.
                // The refresh runs after the pause so that the list reflects the removal.
                m_HomeViewModel.DoTopLevelFolderSearch(true);
            }
        }

        #endregion

        #region IProviderCommandInfo Members

        public string DisplayName
        {
            get { return Resources.Resources.RemoveFolderMenuItem; }
        }

        public string EntityClass
        {
	        get
		    {
                return "connect.filesystem.folder";
            }
        }

        public string EntitySubClass
        {
            get { return String.Empty; }
        }

        #endregion
    }
}
