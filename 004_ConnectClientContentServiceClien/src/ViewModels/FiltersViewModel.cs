using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ClientFramework.Currency.Entities;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.ClientUI.Windows;
using Connect.Client.Service;
using Connect.Client.ProviderFramework;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Service.Contracts.Currency;
using Connect.Client.ClientFramework.Currency.Enums;
using Connectivity.Request.Runtime.Util;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    /// <summary>
    /// View model for the filter panel. Every setting exists twice: a "Persisted" value that
    /// queries and stored settings use, and a "NotYetPersisted" value the panel edits.
    /// PersistSettings copies pending values to applied ones, PrepUncommittedFilterSettings copies
    /// applied values back to pending ones, and ResetSettings sets pending values to defaults.
    /// </summary>
    internal class FiltersViewModel : NotifyPropertyChangedAbstractBase
    {
        #region Constant(s)

        public const string IsFilterModifiedPropertyName = "IsFilterModified";
        public const string SelectedPreDefinedDateRangePersistedPropertyName = "SelectedPreDefinedDateRangePersisted";
        public const string SelectedPreDefinedDateRangeNotYetPersistedPropertyName = "SelectedPreDefinedDateRangeNotYetPersisted";
        public const string IsCustomDateRangeOnPersistedPropertyName = "IsCustomDateRangeOnPersisted";
        public const string IsCustomDateRangeOnNotYetPersistedPropertyName = "IsCustomDateRangeOnNotYetPersisted";
        public const string IsPreDefinedDateRangeOnPropertyName = "IsPreDefinedDateRangeOn";
        public const string SelectedCustomFromDatePersistedPropertyName = "SelectedCustomFromDatePersisted";
        public const string SelectedCustomFromDateNotYetPersistedPropertyName = "SelectedCustomFromDateNotYetPersisted";
        public const string SelectedCustomToDatePersistedPropertyName = "SelectedCustomToDatePersisted";
        public const string SelectedCustomToDateNotYetPersistedPropertyName = "SelectedCustomToDateNotYetPersisted";
        public const string SelectedDatePropertyPersistedPropertyName = "SelectedDatePropertyPersisted";
        public const string SelectedDatePropertyNotYetPersistedPropertyName = "SelectedDatePropertyNotYetPersisted";

        #endregion

        #region Data Member(s)

        // Providers
        private IContentExplorerProviderApplication m_application;

        // Services
        private ClientContent m_clientContent;

        // Managers
        private EntityInfoManager m_imageManager;

        // By default, it is assumed that the entity classes and sub classes sent by the server were sufficient to populate the filter list.
        // However, a user may switch to a different site that requires a new call to the server to get the entity classes and sub classes.
        private bool m_serverEntityClassesRequireUpdating;

        // Collections of all possible entity class types
        private ObservableCollectionEx<FilterableItem> m_fileTypes;
        private ObservableCollectionEx<FilterableItem> m_objectTypes;
        private ObservableCollectionEx<FilterableItem> m_otherTypes;
        
        private bool m_isModified;

        // If m_selectedPreDefinedDateRangePersisted and m_SelectedPreDefinedDateRangeNotYetPersisted have different values, the user has changed the predefined date
        // range but has not committ them yet.
        private DateRange m_selectedPreDefinedDateRangePersisted;
        private DateRange m_selectedPreDefinedDateRangeNotYetPersisted;

        // If m_isCustomDateRangeOnPersisted and m_isCustomDateRangeOnNotYetPersisted have different value, the user has changed the predefined date
        // range but has not committ them yet.
        private bool m_isCustomDateRangeOnPersisted;
        private bool m_isCustomDateRangeOnNotYetPersisted;
        private bool m_isPreDefinedDateRangeOn = true;

        // If m_selectedCustomFromDatePersisted and m_selectedCustomFromDateNotYetPersisted have different value, the user has changed the FROM date
        // range but has not committ them yet.
        private DateTime? m_selectedCustomFromDatePersisted = DateTime.Today;
        private DateTime? m_selectedCustomFromDateNotYetPersisted = DateTime.Today;

        // If m_selectedCustomToDatePersisted and m_selectedCustomToDateNotYetPersisted have different value, the user has changed the TO date
        // range but has not committ them yet.
        private DateTime? m_selectedCustomToDatePersisted = DateTime.Today;
        private DateTime? m_selectedCustomToDateNotYetPersisted = DateTime.Today;

        // If m_selectedDatePropertyPersisted and m_selectedDatePropertyNotYetPersisted have different value, the user has changed the predefined date
        // property but has not committ them yet.
        private DateProperty m_selectedDatePropertyPersisted;
        private DateProperty m_selectedDatePropertyNotYetPersisted;

        // permanent settings keys, and some delimiters used for parsing "properties" strings.
        private static string FILTER_SETTINGS = "FILTER_SETTINGS";
        private static string FILTER_DATE_SETTINGS = "FILTER_DATE_SETTINGS";
        private static string PREDEFINED_DATE_RANGE = "PREDEFINED_DATE_RANGE";
        private static string CUSTOM_DATE_RANGE = "CUSTOM_DATE_RANGE";
        private static char PRIMARYDELIMITER = ';';
        public static char SECONDARYDELIMITER = '|';
        private static string ProClass = string.Concat(Connect.Shared.ResourcesAndLocale.Properties.SysProp_Class_PropertyName, ":=");
        private static string ProSubClass = string.Concat(Connect.Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyName, ":=");
        private static string ORKey = " OR ";
        private static string AndKey = " AND ";
        private static string LeftBracket = "(";
        private static string RightBracket = ")";

        // date properies
        private static string ModifiedDate = Connect.Shared.ResourcesAndLocale.DoNotReferenceDirectly.PropertiesResources.SysProp_DateModified_PropertyName;
        private static string CreateDate = Connect.Shared.ResourcesAndLocale.DoNotReferenceDirectly.PropertiesResources.SysProp_DateCreated_PropertyName;

        // Some entities should not be shown at all (e.g., RoutingListPersisted)
        private static HashSet<string> m_excludedBrowseEntities = null;

        #endregion

        #region Constructor(s)
        public FiltersViewModel(IContentExplorerProviderApplication application, string hostName, EntityInfoManager imageManager)
        {
            // Set Provider(s)
            m_application = application;

            // Set Service(s)
            m_clientContent = new ClientContent(hostName);

            // Set Manager(s)
            m_imageManager = imageManager;

            // Initialize date related strings
            InitDateProperties();
            // Both date lists must be built before Initialize, because LoadSettings replaces their
            // default applied selections with stored ones.
            InitPreDefinedDateRanges();

            // keep in mind that the ObservableCollectionEx used here does not get unhooked from its respective ListViews when a new one
            // is set. Therefore a new ObservableCollectionEx must be created every time the site changes.
            m_fileTypes = new ObservableCollectionEx<FilterableItem>();
            m_objectTypes = new ObservableCollectionEx<FilterableItem>();
            m_otherTypes = new ObservableCollectionEx<FilterableItem>();

            // Initialize lists
            this.Initialize();
        }
        #endregion

        #region Method(s)

        // If it's necessary to refresh the entity classes and subclasses, this method needs to be called.
        private void Initialize()
        {
            // The flag is cleared first, so that the property getters that call Initialize do not
            // start it again.
            m_serverEntityClassesRequireUpdating = false;

            // These clear the existing collections in place rather than creating new ones.
            this.FileTypes.Clear();
            this.FileElementTypes.Clear();
            this.OtherTypes.Clear();

            // Get what the host application says is native to its side.
            List<EntityClassification> hostClassifications = ContentExplorerSharedApplication.HostApplication.SupportedEntityClassifications;

            // Get entity types from server
            EntityClass[] supportedEntityClasses = m_clientContent.GetSupportedEntityClasses();

            // Get entity classes and subclasses and populate collections
            HashSet<string> settingsHash = this.LoadSettings();

            // build the collections
            BuildList(hostClassifications, settingsHash, m_fileTypes, "connect.filesystem.file", supportedEntityClasses);
            BuildList(hostClassifications, settingsHash, m_objectTypes, "connect.filesystem.fileelement", supportedEntityClasses);
            BuildList(hostClassifications, settingsHash, m_otherTypes, "connect.filesystem.folder", supportedEntityClasses);
        }

        // Selected properties that are of interest to other objects, such as ContentFilter.
        public ObservableCollectionEx<FilterableItem> FileTypes { get { return m_fileTypes; } }
        public ObservableCollectionEx<FilterableItem> FileElementTypes { get { return m_objectTypes; } }
        public ObservableCollectionEx<FilterableItem> OtherTypes { get { return m_otherTypes; } }

        // Typically intended for binding to a checkbox enable property so that the user knows whether filter settings have been
        // changed since the last apply or reset.
        public bool IsFilterModified
        {
            get
            {
                return this.m_isModified;
            }
            set
            {
                base.ChangeProperty(IsFilterModifiedPropertyName, ref this.m_isModified, ref value);
            }
        }

        // This convenience property is intended to help clients know whether one or more of the filterable items
        // are set to be included in the persisted filter.
        public bool AtLeastOneTypeEnabled
        {
            get
            {
                foreach (FilterableItem fileItem in this.FileTypes)
                {
                    if (fileItem.EnabledPersisted)
                        return true;
                }

                foreach (FilterableItem fileItem in this.FileElementTypes)
                {
                    if (fileItem.EnabledPersisted)
                        return true;
                }

                foreach (FilterableItem fileItem in this.OtherTypes)
                {
                    if (fileItem.EnabledPersisted)
                        return true;
                }

                return false;
            }
        }

        // Returns true if the fileSubclass is one of the persisted selected file types (not *(wildcard for all subclasses).
        public bool IsFileTypeSelected(string fileSubclass)
        {
            // Throws if more than one enabled file item has the same subclass name, ignoring case.
            return this.FileTypes.SingleOrDefault(fi =>
                "connect.filesystem.file".Equals(fi.EntityClass)
                && string.Compare(fi.EntitySubClass.SystemName, fileSubclass, true) == 0
                && fi.EnabledPersisted) != null;
        }

        // Returns true if folders are set to be included in the persisted filter.
        public bool IsFolderTypeSelected
        {
            get
            {
                // True if at least one enabled folder item exists.
                return this.OtherTypes.FirstOrDefault(fi =>
                    "connect.filesystem.folder".Equals(fi.EntityClass) 
                    && fi.EnabledPersisted) != null;
            }
        }

        // DateRange that has been saved
        public DateRange SelectedPreDefinedDateRangePersisted
        {
            get { return m_selectedPreDefinedDateRangePersisted; }
            set
            {
                // Every setter marks the filter modified, even when the value is unchanged or set
                // from code. Loading settings or preparing pending values therefore also sets the
                // flag.
                IsFilterModified = true;
                ChangeProperty(SelectedPreDefinedDateRangePersistedPropertyName, ref m_selectedPreDefinedDateRangePersisted, ref value);
            }
        }

        // DateRange that have not yet been saved
        public DateRange SelectedPreDefinedDateRangeNotYetPersisted
        {
            get { return m_selectedPreDefinedDateRangeNotYetPersisted; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedPreDefinedDateRangeNotYetPersistedPropertyName, ref m_selectedPreDefinedDateRangeNotYetPersisted, ref value);
            }
        }

        // Custom date has been saved
        public bool IsCustomDateRangeOnPersisted
        {
            get { return m_isCustomDateRangeOnPersisted; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(IsCustomDateRangeOnPersistedPropertyName, ref m_isCustomDateRangeOnPersisted, ref value);
            }
        }

        // Custom date has not yet been saved
        public bool IsCustomDateRangeOnNotYetPersisted
        {
            get { return m_isCustomDateRangeOnNotYetPersisted; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(IsCustomDateRangeOnNotYetPersistedPropertyName, ref m_isCustomDateRangeOnNotYetPersisted, ref value);

                // only one option can be active
                IsPreDefinedDateRangeOn = !value;
            }
        }

        // Only one of the radio buttons can be checked
        public bool IsPreDefinedDateRangeOn
        {
            get { return m_isPreDefinedDateRangeOn;}
            set
            {
                IsFilterModified = true;
                ChangeProperty(IsPreDefinedDateRangeOnPropertyName, ref m_isPreDefinedDateRangeOn, ref value);
            }
        }

        // DateTime custom from date that have been saved
        public DateTime? SelectedCustomFromDatePersisted
        {
            // A null date is read as today, at midnight.
            get { return (m_selectedCustomFromDatePersisted != null) ? m_selectedCustomFromDatePersisted : DateTime.Today; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedCustomFromDatePersistedPropertyName, ref m_selectedCustomFromDatePersisted, ref value);
            }
        }

        // DateTime custom from date that have not yet been saved
        public DateTime? SelectedCustomFromDateNotYetPersisted
        {
            get { return (m_selectedCustomFromDateNotYetPersisted != null) ? m_selectedCustomFromDateNotYetPersisted : DateTime.Today; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedCustomFromDateNotYetPersistedPropertyName, ref m_selectedCustomFromDateNotYetPersisted, ref value);
            }
        }

        // DateTime custom to date that have been saved
        public DateTime? SelectedCustomToDatePersisted
        {
            get
            {
                // The stored value is kept as entered, and the end-of-day time is added only when
                // it is read. Because of this, a midnight value is returned as 23:59:59 of the
                // same day, and a null value becomes today at 23:59:59.
                DateTime retVal = m_selectedCustomToDatePersisted == null ? DateTime.Today : m_selectedCustomToDatePersisted.Value;
                // If the time is not yet the end of the day (23:59:59), move it there so that the service
                // includes the whole day
                if (retVal.TimeOfDay != new TimeSpan(23, 59, 59))
                {
                    retVal = retVal.AddHours(23); // 23 hours = 11 pm
                    retVal = retVal.AddMinutes(59);
                    retVal = retVal.AddSeconds(59);
                }
                return retVal;
            }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedCustomToDatePersistedPropertyName, ref m_selectedCustomToDatePersisted, ref value);
                
            }
        }

        // DateTime custom to date that have not yet been saved
        public DateTime? SelectedCustomToDateNotYetPersisted
        {
            get { return (m_selectedCustomToDateNotYetPersisted == null) ? DateTime.Today : m_selectedCustomToDateNotYetPersisted; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedCustomToDateNotYetPersistedPropertyName, ref m_selectedCustomToDateNotYetPersisted, ref value);
            }
        }

        // Selected date property to be persisted
        public DateProperty SelectedDatePropertyPersisted
        {
            get { return m_selectedDatePropertyPersisted; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedDatePropertyPersistedPropertyName, ref m_selectedDatePropertyPersisted, ref value);
            }
        }

        // Selected date property, that is not yet persisted, to be the latest selection
        public DateProperty SelectedDatePropertyNotYetPersisted
        {
            get { return m_selectedDatePropertyNotYetPersisted; }
            set
            {
                IsFilterModified = true;
                ChangeProperty(SelectedDatePropertyNotYetPersistedPropertyName, ref m_selectedDatePropertyNotYetPersisted, ref value);
            }
        }

        // The string that will get passed in the search request, and should eventually be parsed by ContentQueryParser, so that it may be executed
        // by ContentServiceProxy
        public string FilterQueryString
        {
            get
            {
                // verify that the entity classes are up to date
                if (this.m_serverEntityClassesRequireUpdating)
                    this.Initialize();

                string query = string.Empty;
                GetEntityClassFilterString(this.FileTypes, ref query);
                GetEntityClassFilterString(this.FileElementTypes, ref query);
                GetEntityClassFilterString(this.OtherTypes, ref query);

                // Returns an empty string when no type is enabled, rather than "()".
                if (!string.IsNullOrEmpty(query))
                    return LeftBracket + query + RightBracket;

                return string.Empty;
            }
        }

        // Return full filter string that says "browse everything"
        public string FilterQueryStringForBrowsing
        {
            get
            {
                // verify that the entity classes are up to date
                if (this.m_serverEntityClassesRequireUpdating)
                    this.Initialize();

                string query = string.Empty;
                GetEntityClassFilterStringForBrowsing(this.FileTypes, ref query);
                GetEntityClassFilterStringForBrowsing(this.FileElementTypes, ref query);
                GetEntityClassFilterStringForBrowsing(this.OtherTypes, ref query);
                
                // something needs to be filtered on, else the server decides to set the filter based on the persisted filter settings (even if m_clientFilter.Query = string.Empty).
                if (string.IsNullOrEmpty(query))
                    query = "foobarbaz:=zabraboof42";

                if (!string.IsNullOrEmpty(query))
                    return LeftBracket + query + RightBracket;

                return string.Empty;
            }
        }

        private static HashSet<string> ExcludedBrowseEntities
        {
            get
            {
                // Filled once per process from the application setting and cached in a static
                // field. A later change to the setting is not seen until restart.
                if (m_excludedBrowseEntities == null)
                {
                    // get whatever it is that should be excluded during a browse operation
                    m_excludedBrowseEntities = new HashSet<string>();
                    string excluded = ConfigUtil.GetApplicationSetting("ContentExplorer.ObjectsNotToShowInBrowse");
                    if (!string.IsNullOrEmpty(excluded))
                    {
                        string[] excludedEntityClassSubclassList = excluded.Split(PRIMARYDELIMITER);
                        foreach (string classSubClassString in excludedEntityClassSubclassList)
                        {
                            if (!string.IsNullOrEmpty(classSubClassString))
                                m_excludedBrowseEntities.Add(classSubClassString.Trim().ToLower());
                        }
                    }
                }
                return m_excludedBrowseEntities;
            }
        }

        // List of the date properties available
        public ObservableCollection<DateProperty> DateProperties { get; private set; }

        // List of hardcoded pre-defined date ranges
        public ObservableCollection<DateRange> PreDefinedDateRanges { get; private set; }

        // Commit changes made to the filter
        public void PersistSettings(ApplyFilterChangesErrorInfo errorInfo)
        {
            // The result defaults to success, so a call with no pending change reports success
            // without validating anything.
            errorInfo.ChangesAppliedSuccessfully = true;
            errorInfo.ErrorText = string.Empty;

            // nothing to do
            if (!this.IsFilterModified)
                return;

            // validate everything. Not throwing exceptions because this is UI validation, to help catch the users from making silly settings.
            this.ValidateSettings(errorInfo);
            if (!errorInfo.ChangesAppliedSuccessfully)
                return;
            
            try
            {
                // for caching the supported entity class and subclasses strings
                StringBuilder sb = new StringBuilder();
                bool filterSettingsModified = false;
                foreach (FilterableItem fileItem in this.FileTypes)
                {
                    // check whether there's an actual change
                    if (fileItem.EnabledPersisted != fileItem.EnabledNotYetPersisted)
                        filterSettingsModified = true;
                    
                    // persist this change
                    fileItem.EnabledPersisted = fileItem.EnabledNotYetPersisted;
                    
                    // cache the string right
                    if (fileItem.EnabledPersisted)
                        sb.Append(string.Concat(fileItem.EntityClass, SECONDARYDELIMITER, fileItem.EntitySubClass.SystemName, PRIMARYDELIMITER));
                }

                foreach (FilterableItem fileItem in this.FileElementTypes)
                {
                    if (fileItem.EnabledPersisted != fileItem.EnabledNotYetPersisted)
                        filterSettingsModified = true;

                    fileItem.EnabledPersisted = fileItem.EnabledNotYetPersisted;

                    if (fileItem.EnabledPersisted)
                        sb.Append(string.Concat(fileItem.EntityClass, SECONDARYDELIMITER, fileItem.EntitySubClass.SystemName, PRIMARYDELIMITER));
                }

                foreach (FilterableItem fileItem in this.OtherTypes)
                {
                    if (fileItem.EnabledPersisted != fileItem.EnabledNotYetPersisted)
                        filterSettingsModified = true;

                    fileItem.EnabledPersisted = fileItem.EnabledNotYetPersisted;

                    if (fileItem.EnabledPersisted)
                        sb.Append(string.Concat(fileItem.EntityClass, SECONDARYDELIMITER, fileItem.EntitySubClass.SystemName, PRIMARYDELIMITER));
                }

                if (this.SelectedDatePropertyPersisted != this.SelectedDatePropertyNotYetPersisted)
                {
                    filterSettingsModified = true;
                    this.SelectedDatePropertyPersisted = this.SelectedDatePropertyNotYetPersisted;
                }

                if (this.SelectedPreDefinedDateRangePersisted != this.SelectedPreDefinedDateRangeNotYetPersisted)
                {
                    filterSettingsModified = true;
                    this.SelectedPreDefinedDateRangePersisted = this.SelectedPreDefinedDateRangeNotYetPersisted;
                }

                if (this.IsCustomDateRangeOnPersisted != this.IsCustomDateRangeOnNotYetPersisted)
                {
                    filterSettingsModified = true;
                    this.IsCustomDateRangeOnPersisted = this.IsCustomDateRangeOnNotYetPersisted;
                }

                if (this.SelectedCustomFromDatePersisted != this.SelectedCustomFromDateNotYetPersisted)
                {
                    filterSettingsModified = true;
                    this.SelectedCustomFromDatePersisted = this.SelectedCustomFromDateNotYetPersisted;
                }

                // Only the calendar dates are compared, because the SelectedCustomToDatePersisted
                // getter moves the time to 23:59:59 while the pending value stays at midnight.
                // Comparing full DateTime values would report a change on every apply.
                if (this.SelectedCustomToDatePersisted.Value.Date != this.SelectedCustomToDateNotYetPersisted.Value.Date)
                {
                    filterSettingsModified = true;
                    this.SelectedCustomToDatePersisted = this.SelectedCustomToDateNotYetPersisted;
                }


                // Settings are written only when at least one applied value actually changed. An
                // apply that toggles a value and then toggles it back writes nothing.
                if (filterSettingsModified)
                {
                    // persist filter settings.
                    m_application.SettingsManager.SetValue(SettingScope.User, FILTER_SETTINGS, sb.ToString().Trim().ToLower());
                    sb = new StringBuilder();
                    // Stored layout: "dateproperty;CUSTOM_DATE_RANGE;fromTicks;toTicks;" or
                    // "dateproperty;PREDEFINED_DATE_RANGE;query;". The predefined query may be
                    // empty, meaning any date.
                    sb.Append(string.Concat(this.SelectedDatePropertyPersisted.PropertyName, PRIMARYDELIMITER));
                    if (this.IsCustomDateRangeOnPersisted)
                    {
                        sb.Append(string.Concat(CUSTOM_DATE_RANGE, PRIMARYDELIMITER));
                        sb.Append(string.Concat(this.SelectedCustomFromDatePersisted.Value.Ticks.ToString(), PRIMARYDELIMITER));
                        // The ticks written here come from the getter, so the stored To value
                        // already carries the 23:59:59 time. On reload the getter sees that time
                        // and leaves it unchanged.
                        sb.Append(string.Concat(this.SelectedCustomToDatePersisted.Value.Ticks.ToString(), PRIMARYDELIMITER));
                    }
                    else
                    {
                        sb.Append(string.Concat(PREDEFINED_DATE_RANGE, PRIMARYDELIMITER));
                        sb.Append(string.Concat(this.SelectedPreDefinedDateRangePersisted.Query, PRIMARYDELIMITER));
                    }

                    // persist date filter settings.
                    m_application.SettingsManager.SetValue(SettingScope.User, FILTER_DATE_SETTINGS, sb.ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                // This UI layer should at least catch exceptions so that the app does not crash. Common cause of exceptions: no Connect settings have
                // previously been persisted because the user is running as an administrator.
                errorInfo.ChangesAppliedSuccessfully = false;
                errorInfo.ErrorText = ex.Message;
            }
        }

        // Update all file types the enabled value, typically called when the user right-clicks on a column header and
        // meant to provide convenience to the user.
        public void UpdateAllFilesEnabledStatus(bool enabled)
        {
            UpdateAllItemsEnabledStatus(this.FileTypes, enabled);
        }

        // Update all file elements the enabled value, typically called when the user right-clicks on a column header and
        // meant to provide convenience to the user
        public void UpdateAllFileElementsEnabledStatus(bool enabled)
        {
            UpdateAllItemsEnabledStatus(this.FileElementTypes, enabled);
        }

        // Update all folders the enabled value, typically called when the user right-clicks on a column header and
        // meant to provide convenience to the user
        public void UpdateAllOtherEnabledStatus(bool enabled)
        {
            UpdateAllItemsEnabledStatus(this.OtherTypes, enabled);
        }

        // Reset the filter
        public void ResetSettings()
        {
            // for optimal performance, disable the notifications while updating potentially hundreds of thousands of
            // FilterableItems.
            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = this.FileTypes.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)this.FileTypes).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)this.FileTypes)[i];
                    // The default is whatever is native to the host, not the stored selection.
                    fileType.EnabledNotYetPersisted = fileType.NativeToHost;
                    this.FileTypes.ReplaceItem(fileType, fileType);
                }
            }

            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = this.FileElementTypes.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)this.FileElementTypes).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)this.FileElementTypes)[i];
                    fileType.EnabledNotYetPersisted = fileType.NativeToHost;
                    this.FileElementTypes.ReplaceItem(fileType, fileType);
                }
            }

            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = this.OtherTypes.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)this.OtherTypes).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)this.OtherTypes)[i];
                    fileType.EnabledNotYetPersisted = fileType.NativeToHost;
                    this.OtherTypes.ReplaceItem(fileType, fileType);
                }
            }

            // Reset date settings back to initial state (today's date as custom range, "createDate" as the date property and a predefined range of "" 
            this.SelectedDatePropertyNotYetPersisted = new DateProperty(GetPropertyDescription(CreateDate), CreateDate);
            this.SelectedPreDefinedDateRangeNotYetPersisted = new DateRange(GetDateRangeDescription(string.Empty), string.Empty);
            this.IsPreDefinedDateRangeOn = true;
            this.IsCustomDateRangeOnNotYetPersisted = false;
            this.SelectedCustomFromDateNotYetPersisted = DateTime.Today;
            this.SelectedCustomToDateNotYetPersisted = DateTime.Today;
        }

        // Prep the view model so that the "*NotYetPersisted" contains all the most recently persisted settings.
        public void PrepUncommittedFilterSettings()
        {
            // verify that the entity classes are up to date
            if (this.m_serverEntityClassesRequireUpdating)
                this.Initialize();

            // Now setup the view model's "NotYetPersisted" settings *using the Persisted settings*.
            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = this.FileTypes.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)this.FileTypes).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)this.FileTypes)[i];
                    fileType.EnabledNotYetPersisted = fileType.EnabledPersisted;
                    this.FileTypes.ReplaceItem(fileType, fileType);
                }
            }

            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = this.FileElementTypes.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)this.FileElementTypes).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)this.FileElementTypes)[i];
                    fileType.EnabledNotYetPersisted = fileType.EnabledPersisted;
                    this.FileElementTypes.ReplaceItem(fileType, fileType);
                }
            }

            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = this.OtherTypes.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)this.OtherTypes).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)this.OtherTypes)[i];
                    fileType.EnabledNotYetPersisted = fileType.EnabledPersisted;
                    this.OtherTypes.ReplaceItem(fileType, fileType);
                }
            }

            this.SelectedDatePropertyNotYetPersisted = this.SelectedDatePropertyPersisted;
            this.SelectedPreDefinedDateRangeNotYetPersisted = this.SelectedPreDefinedDateRangePersisted;
            // IsPreDefinedDateRangeOn is also set by the next line's setter. Both give the same
            // value.
            this.IsPreDefinedDateRangeOn = !this.IsCustomDateRangeOnPersisted;
            this.IsCustomDateRangeOnNotYetPersisted = this.IsCustomDateRangeOnPersisted;
            this.SelectedCustomFromDateNotYetPersisted = this.SelectedCustomFromDatePersisted;
            this.SelectedCustomToDateNotYetPersisted = this.SelectedCustomToDatePersisted;
        }

        // Requests fresh list of entity classes and subclasses from server
        public void UpdateEntityClasses()
        {
            // The refetch happens the next time a query string or pending settings are requested.
            this.m_serverEntityClassesRequireUpdating = true;
        }

        // Various validations
        private void ValidateSettings(ApplyFilterChangesErrorInfo errorInfo)
        {
            errorInfo.ChangesAppliedSuccessfully = true;
            errorInfo.ErrorText = string.Empty;

            // From <= To
            if (this.IsCustomDateRangeOnNotYetPersisted)
            {
                // The pending To value is compared at midnight here, so From and To on the same
                // day pass validation.
                if (this.SelectedCustomFromDateNotYetPersisted.Value.CompareTo(this.SelectedCustomToDateNotYetPersisted.Value) > 0)
                {
                    errorInfo.ChangesAppliedSuccessfully = false;
                    errorInfo.ErrorText = Resources.Resources.FilterFromDateAfterToDateError;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the set of stored "class|subclass" keys, or null when FILTER_SETTINGS was never
        /// written. Keys are written lower-cased by PersistSettings. As a side effect, it also
        /// loads the applied date settings, which sets IsFilterModified through the property
        /// setters.
        /// </summary>
        private HashSet<string> LoadSettings()
        {
            // Load the persisted setting
            HashSet<string> supportedClassesAndSubclasses = null;
            
            // Load the filter settings
            string values = m_application.SettingsManager.GetValue(SettingScope.User, FILTER_SETTINGS);
            if (values != null)
            {
                string[] filters = values.Split(PRIMARYDELIMITER);
                if (filters != null)
                {
                    supportedClassesAndSubclasses = new HashSet<string>();
                    foreach (string filter in filters)
                    {
                        if (!string.IsNullOrEmpty(filter))
                            supportedClassesAndSubclasses.Add(filter);
                    }
                }
            }

            // "managed properties" <entityclass>|<entitysubclass>;<entityclass>|<entitysubclass>;<entityclass>|<entitysubclass>;etc;
            // Load date filter settings
            string datevalues = m_application.SettingsManager.GetValue(SettingScope.User, FILTER_DATE_SETTINGS);
            if (datevalues != null)
            {
                string[] datefilters = datevalues.Split(PRIMARYDELIMITER);
                if (datefilters != null)
                {
                    // Is it a pre-defined date range, or a custom date range?
                    //     Pre-defined: "datepropertyname;PREDEFINED_DATE_RANGE; query;"
                    //     Custom: "datepropertyname;CUSTOM_DATE_RANGE;ticks;ticks;"
                    SelectedDatePropertyPersisted = new DateProperty(GetPropertyDescription(datefilters[0]), datefilters[0]);

                    // this next section may break if someone manually edited the settings in the registry.
                    if (string.Compare(datefilters[1], PREDEFINED_DATE_RANGE, false) == 0)
                    {
                        IsCustomDateRangeOnPersisted = false;
                        SelectedPreDefinedDateRangePersisted = new DateRange(GetDateRangeDescription(datefilters[2]), datefilters[2]);
                    }
                    else if (string.Compare(datefilters[1], CUSTOM_DATE_RANGE, false) == 0)
                    {
                        IsCustomDateRangeOnPersisted = true;
                        // Ticks are read back with the DateTime(long) constructor, so the Kind of
                        // the stored value is not restored.
                        SelectedCustomFromDatePersisted = new DateTime(Convert.ToInt64(datefilters[2]));
                        SelectedCustomToDatePersisted = new DateTime(Convert.ToInt64(datefilters[3]));
                    }
                    else // don't know what happened
                    {
                        MessageBox.Show(string.Format(Resources.Resources.UnknownPersistedDateFilterType, datefilters[1]), Resources.Resources.ResetFiltersPromptTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                        // An unknown range type resets only the pending values. The applied values
                        // keep their defaults from the constructor.
                        this.ResetSettings();
                    }
                }
            }
            return supportedClassesAndSubclasses;
        }

        // Builds entity class and subclass items.
        private void BuildList(List<EntityClassification> hostClassifications, HashSet<string> settingsHash, ObservableCollectionEx<FilterableItem> filterableItems,
            string entityClass, EntityClass[] serverEntityClasses)
        {
            // This will get the supported classes / subclasses from the server.
            SubEntityClass[] supportedSubclasses = null;
            foreach (var item in serverEntityClasses)
            {
                if (string.Compare(entityClass, item.SystemName, true) == 0)
                {
                    supportedSubclasses = item.SubClasses;
                    break;
                }
            }

            // If the server does not return this entity class, the list stays empty.
            if (supportedSubclasses == null)
                return;

            bool excluded = false;
            foreach (SubEntityClass subClass in supportedSubclasses)
            {
                // Exclusion is looked up with the lower-cased "class|subclass" key, which matches
                // how ExcludedBrowseEntities stores its entries.
                excluded = ExcludedBrowseEntities.Contains(string.Concat(entityClass, SECONDARYDELIMITER, subClass.SystemName).ToLower());

                // This takes some checks to determine if the subclass is a native type to the host. Catch the condition where this subclass is associated
                // with the FolderSolutions class and subclass.
                string tempSubclass = string.IsNullOrEmpty(subClass.SystemName) ? "All_SubClasses" : subClass.SystemName;
                bool nativeToHost = this.IsNativeToHost(hostClassifications, entityClass, tempSubclass);
                // This subclass is always treated as native to the host, whatever the host
                // classifications say.
                nativeToHost = (string.Compare(subClass.SystemName, "FSSN_0B66AE4B-C7B0-40C8-B528-1123A95EA84D", true) == 0) ? true : nativeToHost;

                // Now see if it is a native type *to the provider* or a type determined by the user.
                bool selected = (settingsHash == null) ? nativeToHost : settingsHash.Contains(string.Concat(entityClass, SECONDARYDELIMITER, subClass.SystemName).Trim().ToLower());
                // The image for this subclass is looked up under the "dwg" extension. Every other
                // subclass uses its own system name as the extension.
                string extension = string.Compare(subClass.SystemName, "FSSN_0B66AE4B-C7B0-40C8-B528-1123A95EA84D", true) == 0 ? "dwg" : subClass.SystemName;
                filterableItems.Add(new FilterableItem(entityClass, subClass, selected, nativeToHost, excluded, m_imageManager.GetGenericImage(entityClass, extension, 16)));
            }
        }

        private bool IsNativeToHost(List<EntityClassification> hostClassifications, string entityClass, string entitySubClass)
        {
            foreach (EntityClassification classification in hostClassifications)
            {
                if (string.Compare(classification.Class, entityClass, true) == 0)
                {
                    if (string.Compare(classification.SubClass, entitySubClass, true) == 0 || string.Compare(classification.SubClass, "All_SubClasses", true) == 0)
                        return true;
                }
            }
            return false;
        }

        private void GetEntityClassFilterString(ObservableCollectionEx<FilterableItem> items, ref string query)
        {
            // Get selected items
            var selectedItems = items.Where(f => f.EnabledPersisted);
            string subQuery = GetFilterString(selectedItems);

            // The first non-empty subquery starts the query. Later ones are joined with OR, and
            // empty ones are skipped.
            if (string.IsNullOrEmpty(query))
            {
                query = string.Empty + subQuery;
            }
            else
            {
                if (!string.IsNullOrEmpty(subQuery))
                    query += ORKey + subQuery;
            }
        }

        // This method filters out entityClasses that are listed in the "not to show" list, which is typically used to exclude the display
        // of RoutingListPersisted entities during a server browse operation.
        private void GetEntityClassFilterStringForBrowsing(ObservableCollectionEx<FilterableItem> items, ref string query)
        {
            // Get filter and add to query
            var selectedItems = GetFilterString(items.Where(f => IncludeEntityInBrowseOperations(f.FullEntityId)));
            if (string.IsNullOrEmpty(selectedItems))
                return;

            if (string.IsNullOrEmpty(query))
            {
                query = string.Empty;
            }
            else
            {
                query += ORKey;
            }

            query += selectedItems;
        }

        /// <summary>
        /// Builds one bracketed term per entity class. For example, class c with subclasses x and y
        /// becomes "(" + class property + ":=c AND (" + subclass property + ":=x OR " + subclass
        /// property + ":=y))". The subclass list is added only when the service supports subclass
        /// filtering for that class. When there are two or more classes, the terms are joined with
        /// OR and wrapped in one more pair of brackets. An empty input gives an empty string.
        /// </summary>
        private string GetFilterString(IEnumerable<FilterableItem> items)
        {
            StringBuilder sb = new StringBuilder();

            var groups = items.GroupBy(f => f.EntityClass);

            // Form filter string
            int groupCount = 0;
            foreach (var grouping in groups)
            {
                groupCount++;
                StringBuilder subClassSb = new StringBuilder(LeftBracket + ProClass + grouping.Key);
                if (m_clientContent.CanSupportSubClassFiltering(grouping.Key))
                {
                    subClassSb.Append(AndKey + LeftBracket);
                    int subClassIndex = 0;
                    foreach (FilterableItem subItem in grouping)
                    {
                        if (subClassIndex != 0)
                            subClassSb.Append(ORKey);

                        subClassSb.Append(ProSubClass + subItem.EntitySubClass.SystemName);
                        subClassIndex++;
                    }
                    subClassSb.Append(RightBracket);
                }
                subClassSb.Append(RightBracket);

                // No OR is placed before the first group, because groupCount is incremented before
                // this check.
                if (groupCount > 1)
                    sb.Append(ORKey);

                sb.Append(subClassSb.ToString());
            }

            string subQuery = sb.ToString();

            // Wrap content in brackets if necessary
            if (groupCount > 1)
                subQuery = LeftBracket + subQuery + RightBracket;

            return subQuery;
        }

        private string GetFullEntityQueryString(FilterableItem fi)
        {
            return LeftBracket + ProClass + fi.EntityClass + AndKey + ProSubClass + fi.EntitySubClass.SystemName + RightBracket;
        }

        private void InitDateProperties()
        {
            this.DateProperties = new ObservableCollection<DateProperty>();
            // Creation date is the first entry and the initial applied selection. Any other name
            // is described as creation date by GetPropertyDescription.
            SelectedDatePropertyPersisted = new DateProperty(GetPropertyDescription(CreateDate), CreateDate);
            this.DateProperties.Add(SelectedDatePropertyPersisted);
            this.DateProperties.Add(new DateProperty(GetPropertyDescription(ModifiedDate), ModifiedDate));
        }

        private string GetPropertyDescription(string propertyName)
        {
            if (string.Compare(ModifiedDate, propertyName, false) == 0)
                return Connect.Client.ClientContract.Resources.Resources.FilterModifiedDatePropertyName;
            else
                return Connect.Client.ClientContract.Resources.Resources.FilterCreateDatePropertyName;
        }

        private void InitPreDefinedDateRanges()
        {
            // Hard coded list of date range values
            //   An empty query indicates no date filter, which is the current filter functionality of Connect.
            PreDefinedDateRanges = new ObservableCollection<DateRange>();
            // The empty query means no date filter. It is the first entry and the initial applied
            // range.
            SelectedPreDefinedDateRangePersisted = new DateRange(GetDateRangeDescription(string.Empty), string.Empty);
            this.PreDefinedDateRanges.Add(SelectedPreDefinedDateRangePersisted);
            this.PreDefinedDateRanges.Add(new DateRange(GetDateRangeDescription(Connect.Client.QueryParser.Resource.Past24Hours), Connect.Client.QueryParser.Resource.Past24Hours));
            this.PreDefinedDateRanges.Add(new DateRange(GetDateRangeDescription(Connect.Client.QueryParser.Resource.Past48Hours), Connect.Client.QueryParser.Resource.Past48Hours));
            this.PreDefinedDateRanges.Add(new DateRange(GetDateRangeDescription(Connect.Client.QueryParser.Resource.Past7Days), Connect.Client.QueryParser.Resource.Past7Days));
            this.PreDefinedDateRanges.Add(new DateRange(GetDateRangeDescription(Connect.Client.QueryParser.Resource.Past30Days), Connect.Client.QueryParser.Resource.Past30Days));
        }

        /// <summary>
        /// An unrecognised query is shown with the "any date range" description.
        /// </summary>
        private string GetDateRangeDescription(string query)
        {
            if (string.IsNullOrEmpty(query))
                return Connect.Client.ClientContract.Resources.Resources.FilterAnyDateRangeDes;
            else if (string.Compare(query, Connect.Client.QueryParser.Resource.Past24Hours, false) == 0)
                return Connect.Client.ClientContract.Resources.Resources.FilterPast24HoursDateRangeDes;
            else if (string.Compare(query, Connect.Client.QueryParser.Resource.Past48Hours, false) == 0)
                return Connect.Client.ClientContract.Resources.Resources.FilterPast48HoursDateRangeDes;
            else if (string.Compare(query, Connect.Client.QueryParser.Resource.Past7Days, false) == 0)
                return Connect.Client.ClientContract.Resources.Resources.FilterPast7DaysDateRangeDes;
            else if (string.Compare(query, Connect.Client.QueryParser.Resource.Past30Days, false) == 0)
                return Connect.Client.ClientContract.Resources.Resources.FilterPast30DaysDateRangeDes;

            return Connect.Client.ClientContract.Resources.Resources.FilterAnyDateRangeDes;
        }

        /// <summary>
        /// Changes only pending flags, so nothing takes effect until PersistSettings runs.
        /// </summary>
        private void UpdateAllItemsEnabledStatus(ObservableCollectionEx<FilterableItem> items, bool enabled)
        {
            using (ObservableCollectionEx<FilterableItem>.OnCollectionChangedLock x = items.CreateOnCollectionChangedLock())
            {
                for (int i = 0; i < ((Collection<FilterableItem>)items).Count; i++)
                {
                    // one item at a time
                    FilterableItem fileType = ((Collection<FilterableItem>)items)[i];
                    fileType.EnabledNotYetPersisted = enabled;

                    // call this so that the UI gets a notification that it needs to refresh itself properly
                    items.ReplaceItem(fileType, fileType);
                }
            }
        }

        private bool IncludeEntityInBrowseOperations(string entityClassSubclass)
        {
            // The id is trimmed and lower-cased to match how ExcludedBrowseEntities stores its
            // entries.
            if (ExcludedBrowseEntities.Contains(entityClassSubclass.Trim().ToLower()))
                return false;

            return true;
        }

#endregion
    }
}
