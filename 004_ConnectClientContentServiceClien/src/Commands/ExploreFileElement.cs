/*
 * Opens a file element (a block definition, external-reference block or block reference found in a
 * search) in the explorer by building a breadcrumb for it. Execute reads the SearchHit passed as
 * the parameter and derives an element path from its parent file name, its name and its subclass.
 * It then hands that breadcrumb either to HomeViewModel.DoFind, which reuses the last search
 * string, or to HomeViewModel.DoBrowse. Which of the two is used is fixed when the object is
 * constructed.
 */
using System;
using System.IO;

namespace Connect.Client.ContentServiceClient.Commands
{
    class ExploreFileElement : Connect.Client.ProviderFramework.Currency.Interfaces.IProviderCommand, Connect.Client.ClientFramework.Currency.Interfaces.IContentExplorerCommand
    {
        ViewModels.HomeViewModel m_HomeViewModel;
        /// <summary>
        /// When true, Execute re-runs a find with the view model's last search string instead of
        /// browsing.
        /// </summary>
        bool m_doFind;
        /// <summary>
        /// Returned as-is by EntitySubClass, so each instance can be registered for one
        /// file-element subclass.
        /// </summary>
        string m_entitySubClass = string.Empty;

        public ExploreFileElement(ViewModels.HomeViewModel vm, string entitySubClass)
            : this(vm, entitySubClass, false)
        {
        }

        /// <summary>
        /// The two-argument constructor forwards here with doFind false, so it produces a browse
        /// command.
        /// </summary>
        public ExploreFileElement(ViewModels.HomeViewModel vm, string entitySubClass, bool doFind)
        {
			m_HomeViewModel = vm;
			m_doFind = doFind;
			m_entitySubClass = entitySubClass;
        }

        #region IProviderCommand Members

        public bool CanExecute(object parameter)
        {
            // Expects the parameter to be a SearchHit, and only container hits can be explored.
            var folder = parameter as Currencies.SearchHit;
            return folder.IsContainer;
        }

		public void Execute(object parameter)
		{
            var elem = parameter as Currencies.SearchHit;
			var fileID = elem.Id;
			var parentFileName = elem.ParentFileName;
			// Stays empty for any subclass other than the three handled below.
			string elementPath = string.Empty;

			// The subclass is matched ignoring case. For example, parent "C:\d\a.dwg" and name "B"
			// give "C:\d\a.dwg\B" with the Windows separator.
			if ("acdbblocktablerecord".Equals(elem.SubClass, StringComparison.InvariantCultureIgnoreCase)
				|| "acdbblocktablerecord_xref".Equals(elem.SubClass, StringComparison.InvariantCultureIgnoreCase))
			{
				elementPath = parentFileName + Path.DirectorySeparatorChar + elem.Name;
			}
			else if ("acdbblockreference".Equals(elem.SubClass, StringComparison.InvariantCultureIgnoreCase))
			{
				// A block reference repeats its name as an extra path segment, and the result is
				// passed through a localized format string.
				elementPath = string.Format(Resources.Resources.BlockReferenceNameIncludingBlockName, parentFileName + Path.DirectorySeparatorChar + elem.Name + Path.DirectorySeparatorChar + elem.Name);
			}

            var data = new ViewModels.FileSystemBreadcrumbData(elementPath,
                                                                                                        ViewModels.FileSystemBreadcrumbDataType.FileElement,
                                                                                                        elem.Id);
            string displayName = data.GetDisplayName();
            // Prefixes the display name with only the file part of the parent path, for example
            // "a.dwg: " followed by the display name.
            string subTitleDisplay = 
                string.Format("{0}: {1}", 
                    parentFileName.Substring(parentFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1),
                    displayName);

			if (m_doFind)
			{
				m_HomeViewModel.DoFind(new Connect.Client.ClientContract.ViewModels.BreadcrumbData(fileID,
														displayName,
														elementPath,
														subTitleDisplay,
														elementPath,
														data),
						true, m_HomeViewModel.LastSearchString);
			}
			else
			{
				m_HomeViewModel.DoBrowse(new Connect.Client.ClientContract.ViewModels.BreadcrumbData(fileID,
														displayName,
														elementPath,
														subTitleDisplay,
														elementPath,
														data),
						true);
			}
		}

        #endregion

        #region IProviderCommandInfo Members

        public string DisplayName
        {
            get
            {
                return Resources.Resources.ExploreFileMenuItem;
            }
        }

        public string EntityClass
        {
            get 
            {
                return "connect.filesystem.fileelement";
            }
        }

        public string EntitySubClass
        {
            get
            {
                return m_entitySubClass;
            }
        }
        #endregion
    }
}
