/*
 * Presents one content provider to an admin screen: it forwards location and name edits to the
 * wrapped Provider and mirrors the provider's content source into bindable name properties and two
 * location lists. The constructor creates both lists, then subscribes to the provider's
 * PropertyChanged. Location changes from the provider rebuild both lists through
 * UpdateContentSource, and name changes refresh only the name properties. WizardReturnEventArgs
 * pairs a wizard result with the AddFileTypeViewModel that produced it.
 */
using System;
using System.ComponentModel;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Service.Contracts.Currency;
using ManagedLocation = Connect.Client.ContentServiceClient.Currencies.ManagedLocation;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    public class WizardReturnEventArgs
    {
        public WizardReturnEventArgs(WizardResult result, AddFileTypeViewModel wizardViewModel)
        {
            WizardResult = result;
            WizardViewModel = wizardViewModel;
        }

        public WizardResult WizardResult { get; private set; }

        public AddFileTypeViewModel WizardViewModel { get; private set; }
    }

    public class AdminControlViewModel : NotifyPropertyChangedAbstractBase
    {
        private Provider Provider { get; set; }

        /// <summary>
        /// The lists are created before the subscription, so a provider notification that arrives
        /// at once still finds lists to clear.
        /// </summary>
        public AdminControlViewModel(Provider p)
        {
            Provider = p;
            ManagedLocations = new ObservableCollectionEx<ManagedLocation>();
            WatchedFolderList = new ObservableCollectionEx<ManagedLocation>();
            Provider.PropertyChanged += Provider_PropertyChanged;
        }

        private void Provider_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matching is by literal property name, so these strings must equal the names the
            // provider raises; any other name is ignored.
            switch (e.PropertyName)
            {
                case "ContentSourceLocations":
                    UpdateContentSource();
                    break;

                case "ContentSourceName":
                    SourceName = Provider.ContentSource(true).Name;
                    FriendlyName = Provider.Name;
                    break;
            }
        }


        public string IContentProviderId
        {
            get { return Provider.IContentProviderId; }
        }

        public bool IsLocal
        {
            get { return Provider.IsLocal; }
        }

        public bool IsRemote
        {
            get { return !IsLocal; }
        }

        public string LogPath
        {
            get { return Provider.ContentSource(false).LogFilePath; }
        }

        public virtual System.Windows.Media.ImageSource ImageSource
        {
            get { return (Provider.ImageSource); }
        }


        public void Search(string searchstr)
        {
            Provider.DoSearch(searchstr, false);
        }

        public void SetContentSourceDisplayName(string name)
        {
           Provider.SetContentSourceDisplayName(name);
        }

        public void SetManagedLocation(string path, string description, string mappeddrive)
        {
            Provider.SetManagedLocation(path, description, mappeddrive);
        }

        public void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive)
        {
            Provider.UpdateManagedLocation(path, networkpath, description, mappeddrive);
        }

        public void DeleteManagedLocation(string path)
        {
            Provider.DeleteManagedLocation(path);
        }

        /// <summary>
        /// Each call rebuilds both lists from scratch. WatchedFolderList gets an extra first entry
        /// with Guid.Empty and the localized all-folders label, which ActiveWatchedFolder can hold
        /// to mean no single folder. Each provider location is wrapped once and that same instance
        /// goes into both lists. For example, 3 locations give ManagedLocations 3 items and
        /// WatchedFolderList 4. The result is always true.
        /// </summary>
        public bool UpdateContentSource()
        {
            ContentSource source = Provider.ContentSource(true);
            ManagedLocations.Clear();
            WatchedFolderList.Clear();

            ManagedLocation ml1 = new ManagedLocation();
            ml1.FolderName = Resources.Resources.AllWatchedFolders;
            ml1.Id = Guid.Empty;
            WatchedFolderList.Add(ml1);

            foreach (Connect.Service.Contracts.Currency.ManagedLocation sys in source.ManageLocations)
            {
                ManagedLocation ml = new ManagedLocation(sys);
                ManagedLocations.Add(ml);
                WatchedFolderList.Add(ml);
            }

            SourceName = source.Name;
            MachineName = source.MachineName;
            NetworkName = source.NetworkName;
            FriendlyName = Provider.Name;

            return true;
        }

        public const string SourceNamePropertyName = "SourceName";
        private string m_sourcename;
        /// <summary>
        /// MachineName and NetworkName are plain auto-properties, so unlike SourceName and
        /// FriendlyName their setters raise no change notification.
        /// </summary>
        public string MachineName { get; set; }

        public string NetworkName { get; set; }

        /// <summary>
        /// Reads ContentSource(false) and restores the names. It leaves NetworkName and both
        /// location lists unchanged.
        /// </summary>
        public void ResetContentSourceDisplayName()
        {
            ContentSource source = Provider.ContentSource(false);
            SourceName = source.Name;
            MachineName = source.MachineName;
            FriendlyName = Provider.Name;
        }

        public ManagedLocation ActiveWatchedFolder { get; set; }

        public ObservableCollectionEx<ManagedLocation> ManagedLocations { get; set; }
        public ObservableCollectionEx<ManagedLocation> WatchedFolderList { get; set; }

        public string SourceName
        {
            get { return m_sourcename; }
            // SourceNamePropertyName is the name passed with this setter's change.
            set { ChangeProperty(SourceNamePropertyName, ref m_sourcename, ref value); }
        }

        public const string FriendlyNamePropertyName = "FriendlyName";
        private string m_friendlyname;
        public string FriendlyName
        {
            get { return m_friendlyname; }
            set { ChangeProperty(FriendlyNamePropertyName, ref m_friendlyname, ref value); }
        }
    }
}
