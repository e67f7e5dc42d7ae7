/*
 * Navigates from a search hit to the folder that contains it. Execute branches on the hit's entity
 * class to work out a folder name, a display path and the parent folder Guid, then calls
 * HomeViewModel.DoGoToFolder. For files and file elements, the parent Guid is looked up by sending
 * a FindFolderRequest for the hit's Location through the shared VDriveRequestManager. For folders,
 * the Guid comes from the hit's ParentId.
 */
using System;
using System.IO;
using System.Windows;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Shared.ResourcesAndLocale;
using Connectivity.Request.VDrive;
using Connectivity.Request.VDrive.Request;

namespace Connect.Client.ContentServiceClient.Commands
{
    class GoToFolder : Connect.Client.ProviderFramework.Currency.Interfaces.IProviderCommand, IContentExplorerCommand, ICommandActionCategory
    {
        /// <summary>
        /// Supplied by the caller, so one class can be registered for several entity classes.
        /// </summary>
        private string m_entityClass;

        public GoToFolder(HomeViewModel viewModel, string entityClass)
		{
			ViewModel = viewModel;
            m_entityClass = entityClass;
		}

		HomeViewModel ViewModel { get; set; }

        #region IProviderCommand Members

        public bool CanExecute(object parameter)
        {
            var searchHit = parameter as Connect.Client.ContentServiceClient.Currencies.SearchHit;
            // Any SearchHit is accepted here, even though Execute only acts on files, file
            // elements and folders.
            return searchHit != null;
        }

        public void Execute(object parameter)
        {
            var searchHit = parameter as Connect.Client.ContentServiceClient.Currencies.SearchHit;
            if (searchHit == null)
                return;

            string folderName = string.Empty;
            string displayPath = string.Empty;
            Guid parentFolderId = Guid.Empty;
            // A file element is named after its parent file, because that file is the item to
            // reveal.
            if (searchHit.EntityClass == Connect.Client.ContentServiceClient.Currencies.SearchHit.EntityClassEnum.FileElement)
            {
                folderName = searchHit.ParentFileName;
                displayPath = searchHit.Location;
                FindFolderRequest request = new FindFolderRequest(searchHit.Location, ViewModel.Server);
                // Result is read immediately after Execute returns, on the calling thread.
                VDriveRequestManager.Instance.Execute(request);
                parentFolderId = request.Result;
            }
            else if (searchHit.EntityClass == Connect.Client.ContentServiceClient.Currencies.SearchHit.EntityClassEnum.File)
            {
                folderName = searchHit.Name;
                displayPath = searchHit.Location;
                FindFolderRequest request = new FindFolderRequest(searchHit.Location, ViewModel.Server);
                VDriveRequestManager.Instance.Execute(request);
                parentFolderId = request.Result;
            }
            else if (searchHit.EntityClass == Connect.Client.ContentServiceClient.Currencies.SearchHit.EntityClassEnum.Folder)
            {
                folderName = searchHit.Name;
                // A folder already carries its parent id, so no server lookup is needed.
                parentFolderId = searchHit.ParentId;
                Guid g = Guid.Empty;
                // A root folder has an empty parent id and keeps an empty display path. Otherwise
                // the last segment is cut off, for example "\P\Q\R" becomes "\P\Q".
                if (!g.Equals(parentFolderId))
                {
                    int lastIndex = searchHit.Location.LastIndexOf(Path.DirectorySeparatorChar);
                    if (lastIndex != -1)
                        displayPath = searchHit.Location.Substring(0, lastIndex);
                }
            }

            // Other entity classes leave folderName empty, so nothing happens for them.
            if (!string.IsNullOrEmpty(folderName))
                ViewModel.DoGoToFolder(parentFolderId, folderName, displayPath, true);
        }

        #endregion

        #region IProviderCommandInfo Members

        public string DisplayName
        {
            get
            {
                return Resources.Resources.GoToFolderMenuItem;
            }
        }

        public string EntityClass
        {
            get
            {
                return m_entityClass;
            }
        }

        public string EntitySubClass
        {
            get
            {
                return string.Empty ;
            }
        }

        #endregion

        #region ICommandActionCategory

        public string ActionCategory
        {
            get
            {
                return "GoToFolder";
            }
        }

        #endregion
    }
}
