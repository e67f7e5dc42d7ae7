using System;
using Connect.Client.ClientContract.Helpers;
using System.Windows;
using System.Windows.Input;
using Connect.Client.ContentServiceClient.Controls;
using System.Windows.Controls;
using Connect.Client.Service;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.Utilities;
using Connect.Service.Contracts.Currency;
using Connect.Client.ContentServiceClient.Windows;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    /// <summary>
    /// Coordinates the interactions with the indexing options control
    /// </summary>
    class IndexingOptionsViewModel
    {
        private ObservableCollectionEx<IndexedItem> _indexedItems;
        private ClientContent _clientContent;
        private bool _isLocal;
        private UserControl _parentControl;

        /// <summary>
        /// Initializes and configures commands
        /// </summary>
        internal IndexingOptionsViewModel(UserControl control)
        {
            this._parentControl = control;

            AddExtensionCommand = new NamedCommandRouter(CanAddExtensionExecute, DoAddExtension, HandleException, Resources.Resources.IndexingOptionsAddButtonTooltip);
            RemoveExtensionCommand = new NamedCommandRouter(CanRemoveExtensionExecute, DoRemoveExtension, HandleException, Resources.Resources.IndexingOptionsRemoveButtonTooltip);
        }

        /// <summary>
        /// Initializes the view model
        /// </summary>
        public void Initialize(string contentServiceName, bool isLocal)
        {
            // This is updated on every call, but the file types load only on the first call; later
            // calls with another service name keep the first ClientContent.
            _isLocal = isLocal;

            // If this is the first time setting it
            if (_clientContent == null)
            {
                _clientContent = new ClientContent(contentServiceName);
                
                // A null result leaves the list empty rather than failing.
                FileTypeExtractionSettings[] indexedFileTypes = _clientContent.GetCurrentFileTypeExtractionSettings();

                // Load the file types
                if (indexedFileTypes != null)
                {
                    foreach (FileTypeExtractionSettings ties in indexedFileTypes)
                    {
                        IndexedItems.Add(new IndexedItem(ties.FileExtension, ties.ExtractorSignature.FriendlyName));
                    }
                }
            }
        }

        /// <summary>
        /// Collection bound to control that represents the current indexing  options and extractors
        /// </summary>
        public ObservableCollectionEx<IndexedItem> IndexedItems
        {
            get
            {
                if (_indexedItems == null)
                {
                    _indexedItems = new ObservableCollectionEx<IndexedItem>();
                }
                return _indexedItems;
            }
        }

        /// <summary>
        /// Currently selected item in the indexed items collection
        /// </summary>
        public IndexedItem SelectedItem { get; set; }

        /// <summary>
        /// Command to add another file type
        /// </summary>
        public ICommand AddExtensionCommand { get; private set; }
        
        /// <summary>
        /// Command to remove an existing file type
        /// </summary>
        public ICommand RemoveExtensionCommand { get; private set; }

        private bool CanAddExtensionExecute(object o)
        {
            return CanUpdateIndexingOptions();

        }

        private bool CanUpdateIndexingOptions()
        {
            // Editing is allowed only for a local service and only after Initialize has created
            // the ClientContent.
            return _clientContent != null && _clientContent.CanEditFileTypeExtractionSettings() && _isLocal;
        }

        private void DoAddExtension(object o)
        {
            AddFileTypeWizard wizard = new AddFileTypeWizard(_clientContent);
            SetParentWindow(wizard, _parentControl);
            // ShowDialog returns a nullable bool; .Value is false when the wizard is closed
            // without finishing.
            if (wizard.ShowDialog().Value)
            {
                // A missing SelectedExtractor would throw here; the command router passes that to
                // HandleException.
                var chosenExtractor = (wizard.DataContext as AddFileTypeViewModel).SelectedExtractor;

                // The extractor is saved to the service before it is added to the list, so a
                // failed save leaves the UI unchanged.
                chosenExtractor.Enabled = true;

                // Keep NotAvailable as it is, otherwise switch to Automatic
                chosenExtractor.DeepIndexStatus = chosenExtractor.DeepIndexStatus == FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported ? FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported : FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled;
                chosenExtractor.FullContentsStatus = chosenExtractor.FullContentsStatus == FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported ? FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported : FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled;

                _clientContent.SetFileTypeExtractionSettings(chosenExtractor);

                IndexedItems.Add(new IndexedItem(chosenExtractor.FileExtension, chosenExtractor.ExtractorSignature.FriendlyName));
            }
        }

        private bool CanRemoveExtensionExecute(object o)
        {
            return CanUpdateIndexingOptions() && SelectedItem != null;
        }

        private void DoRemoveExtension(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            // Confirmation is required because the removal goes to the service at once and cannot
            // be undone from this screen.
            MessageBoxResult result = MessageBox.Show(string.Format(Resources.Resources.RemoveFileTypePromptMessage, SelectedItem.Extension), Resources.Resources.RemoveFileTypePromptTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.Yes)
            {
                _clientContent.RemoveFileType(SelectedItem.Extension);
                // The selection is cleared before the item is removed, so nothing bound to
                // SelectedItem refers to the item during removal.
                IndexedItem itemToRemove = SelectedItem;
                SelectedItem = null;
                IndexedItems.Remove(itemToRemove);
            }
        }

        /// <summary>
        /// Simple item containing a file type extension and the friendly name of the extractor.
        /// </summary>
        public class IndexedItem
        {
            /// <summary>
            /// Creates a new instance of the class
            /// </summary>
            public IndexedItem(string extension, string extractor)
            {
                this.Extension = extension;
                this.Extractor = extractor;
            }

            /// <summary>
            /// The file type extension
            /// </summary>
            public string Extension { get; set; }

            /// <summary>
            /// The extractor friendly name
            /// </summary>
            public string Extractor { get; set; }

           /// <summary>
            /// Equals
           /// </summary>
            public override bool Equals(object obj)
            {
               // Equality is by extension only and ignores case, so the collection's Remove finds
               // an item by its extension, e.g. ".PDF" equals ".pdf".
               if (obj == null || GetType() != obj.GetType())
               {
                   return false;
               }
               
               IndexedItem other = obj as IndexedItem;
               return string.Compare(this.Extension.ToLower(), other.Extension.ToLower(), ignoreCase: true) == 0;
            }

           /// <summary>
            /// HashCode
           /// </summary>
            public override int GetHashCode()
            {
                // Lower-casing here keeps the hash consistent with the case-insensitive Equals; a
                // null Extension throws.
                return this.Extension.ToLower().GetHashCode();
            }
        }

        //
        // This handles Exception raised from Commands
        //
        public void HandleException(Exception ex)
        {
            ClientLog.LogException(ex);
        }

        #region Helper Functions
        //
        // Sets the value of parentWindow by doing an up look up on the logical chain 
        //
        private void SetParentWindow(Window window, UserControl userControl)
        {
            Window parentWindow = GetParentWindow(userControl);
            if (parentWindow != null)
                window.Owner = parentWindow;
        }

        private Window GetParentWindow(UserControl userControl)
        {
            Window parentWindow = null;

            parentWindow = Window.GetWindow(userControl);

            if (parentWindow != null)
                return parentWindow;

            // This additional try processing is done if the uc is 
            // constructed from outside the window itself
            try
            {
                // Used when the control is not in a logical Window tree. Any failure, such as no
                // presentation source or a root that is not a Window, returns null, and the wizard
                // then opens with no owner.
                parentWindow =
                    (Window)PresentationSource.FromVisual(userControl).
                    RootVisual;

                if (parentWindow != null)
                    return parentWindow;
            }
            catch
            { }

            return null;
        }
        #endregion
    }
}
