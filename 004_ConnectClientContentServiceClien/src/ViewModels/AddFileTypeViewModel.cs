namespace Connect.Client.ContentServiceClient.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;
    using Connect.Client.ClientContract.Helpers;
    using Connect.Client.ContentServiceClient.Controls;
    using Connect.Client.Service;
    using Connect.Client.Utilities;
    using Connect.Service.Contracts.Currency;

    /// <summary>
    /// The AddFileTypeViewModel is used with the Add File Type Wizard
    /// </summary>
    public class AddFileTypeViewModel : PageFunction<WizardResult>, INotifyPropertyChanged
    {
        private ClientContent _clientContent;
        private FileTypeExtractionSettings _selectedExtractor;

        /// <summary>
        /// Initializes a new instance of the AddFileTypeViewModel class.
        /// </summary>
        /// <param name="clientContent">The clientcontent.</param>
        public AddFileTypeViewModel(ClientContent clientContent)
        {
            _clientContent = clientContent;
            // Created once; the setter is private, so bindings keep the same collection, which is
            // only cleared and refilled.
            this.Extractors = new ObservableCollectionEx<FileTypeExtractionSettings>();
            DialogTitle = Connect.Client.ContentServiceClient.Resources.Resources.AddFileTypeWizardTitle;
        }

        private string _dialogTitle = string.Empty;
        /// <summary>
        /// Gets or sets the title of the dialog
        /// </summary>
        public string DialogTitle
        {
            get
            {
                return  _dialogTitle;
            }
            set
            {
                _dialogTitle = value;
                this.Notify("DialogTitle");
            }
        }

        private string _extension = string.Empty;
        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        public string Extension
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value;
                this.Notify("Extension");
            }
        }

        /// <summary>
        /// Gets or sets the currently selected text extractor
        /// </summary>
        public FileTypeExtractionSettings SelectedExtractor
        {
            get
            {
                return _selectedExtractor;
            }
            set
            {
                _selectedExtractor = value;
                this.Notify("SelectedExtractor");
            }
        }

        /// <summary>
        /// Gets the current collection of extractors
        /// </summary>
        public ObservableCollectionEx<FileTypeExtractionSettings> Extractors { get; private set; }

        /// <summary>
        /// Occurs when the wizard returns data
        /// </summary>
        public event WizardReturnEventHandler WizardReturn;

        /// <summary>
        /// Loads the extractors for the given extension
        /// </summary>
        public void LoadExtractors()
        {
            // Cleared before the lookup, so a null or empty result leaves the list empty.
            Extractors.Clear();

            // Get the extractors
            FileTypeExtractionSettings[] extractors = _clientContent.GetAllFileTypeExtractionSettingsByExtension(Extension);

            if (extractors == null)
                return;

            foreach(FileTypeExtractionSettings extractor in extractors)
            {
                Extractors.Add(extractor);
            }

            if (Extractors.Count > 0)
            {
                // Preselects the first extractor in the order the service returned them.
                SelectedExtractor = Extractors[0];
            }
        }

        /// <summary>
        /// Determines whether extension is already added as a file type
        /// </summary>
        /// <returns>Returns true if extension is already added as a file type</returns>
        public bool? IsExtensionAlreadyIndexed()
        {
            // If the extension is empty, then we return false
            string extension = Extension;
            // An empty extension is reported as not indexed rather than unknown.
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }

            // Remove the '.' if it exists (e.g. for ".txt" it will return "txt")
            if (extension[0] == '.')
            {
                extension = extension.Substring(1);
            }

            FileTypeExtractionSettings[] extractionSettings = _clientContent.GetCurrentFileTypeExtractionSettings();
            // Null means the current settings could not be read, as opposed to false, which means
            // they were read and no entry matched.
            if (extractionSettings == null)
                return null;

            foreach (FileTypeExtractionSettings fileExtractionSettings in extractionSettings)
            {
                // Case-insensitive and without a leading dot, so ".TXT" matches a stored "txt".
                // Only one leading dot is stripped.
                if (String.Compare(fileExtractionSettings.FileExtension, extension, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }


        private void AddFileTypeViewModel_Return(object sender, ReturnEventArgs<WizardResult> e)
        {
            if (WizardReturn != null) WizardReturn(this, new WizardReturnEventArgs(e.Result, this));
            // Runs after WizardReturn listeners have seen the result, then ends this page
            // function. Its own Return carries null rather than the wizard's result.
            OnReturn(null);
        }

        protected override void Start()
        {
            base.Start();
            // Keeps this page function instance in the navigation journal, so the Extension,
            // extractor list and selection survive when the wizard navigates back to it.
            KeepAlive = true;
            AddFileTypeWizardPage1 page = new AddFileTypeWizardPage1(this);
            // The wizard's first page reports its result through this handler, which relays it to
            // WizardReturn listeners.
            page.Return += new ReturnEventHandler<WizardResult>(AddFileTypeViewModel_Return);
            NavigationService.Navigate(page);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
