/*
 * Opens a folder hit in the explorer. Execute turns the SearchHit parameter into a folder
 * breadcrumb keyed by its Location and Id, then calls HomeViewModel.DoBrowse with it. CanExecute
 * accepts every parameter, and the command registers for the folder entity class with no subclass.
 */
using SearchHit = Connect.Client.ContentServiceClient.Currencies.SearchHit;

namespace Connect.Client.ContentServiceClient.Commands
{
    class ExploreFolder : Connect.Client.ProviderFramework.Currency.Interfaces.IProviderCommand, Connect.Client.ClientFramework.Currency.Interfaces.IContentExplorerCommand
    {
        ViewModels.HomeViewModel m_HomeViewModel;

        public ExploreFolder(ViewModels.HomeViewModel vm)
        {
            m_HomeViewModel = vm;
        }


        #region IProviderCommand Members

        public bool CanExecute(object parameter)
        {
            // Always true, so the choice of what this applies to rests entirely on the EntityClass
            // registration.
            return true;
        }

        public void Execute(object parameter)
        {
            // Assumes the parameter is a SearchHit.
            SearchHit folder = parameter as SearchHit;
            // The display name is computed from the breadcrumb data built from the folder's
            // location.
            ViewModels.FileSystemBreadcrumbData data = new ViewModels.FileSystemBreadcrumbData(folder.Location,
                                                                                                                                                    ViewModels.FileSystemBreadcrumbDataType.Folder,
                                                                                                                                                    folder.Id);
            string displayName = data.GetDisplayName();
            // The folder location fills both the path and subtitle slots of the breadcrumb. The
            // final true argument is passed straight to DoBrowse.
            m_HomeViewModel.DoBrowse(new Connect.Client.ClientContract.ViewModels.BreadcrumbData(folder.Id,
                                                                                                displayName,
                                                                                                folder.Location,
                                                                                                folder.Location,
                                                                                                data),
                true);
        }

        #endregion

        #region IProviderCommandInfo Members

        public string DisplayName
        {
            get 
            { 
                return Resources.Resources.ExploreFolderMenuItem; 
            }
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
            get
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
