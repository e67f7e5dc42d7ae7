/*
 * Keeps a list of named searches, each holding the favourite XML string that the supplied
 * callbacks produce and restore, and writes the whole list as one XML string to a user setting
 * whenever it changes. The constructor loads the stored list before it subscribes to the
 * collection. After that, adds, removes and renames through SavedSearch.Name each rewrite the
 * setting, while a changed Favorite is written only by SaveCurrentStateAsSavedSearch. With no
 * settings manager the list starts empty and nothing is written.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.ClientFramework.Currency.Enums;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ContentServiceClient
{
    /// <summary>
    /// The provider's saved searches (its ISavedSearchSupport): each is a name and the provider's
    /// favourite (search text and scope, HomeViewModel.ComposeFavoriteXml), kept in the
    /// provider's user settings; running one restores its favourite.
    /// </summary>
    internal class SavedSearches : ISavedSearchSupport
    {
        private const string SettingName = "SavedSearches";

        private readonly ISettingsManager m_settings;
        private readonly Func<string> m_currentFavorite;
        private readonly Action<string> m_restoreFavorite;

        internal SavedSearches(ISettingsManager settings, Func<string> currentFavorite, Action<string> restoreFavorite)
        {
            m_settings = settings;
            m_currentFavorite = currentFavorite;
            m_restoreFavorite = restoreFavorite;
            // A null settings manager or an empty stored value leaves the list empty.
            string saved = settings == null ? null : settings.GetValue(SettingScope.User, SettingName);
            if (!string.IsNullOrEmpty(saved))
            {
                // Each stored element is read back as Save writes it: the Name attribute, with the
                // favourite XML as the element's text.
                foreach (XElement search in XElement.Parse(saved).Elements("SavedSearch"))
                    Items.Add(new SavedSearch(this, (string)search.Attribute("Name"), search.Value));
            }
            // Subscribed only after loading, so restoring the stored items does not write the
            // setting back once per item.
            Items.CollectionChanged += (sender, e) => Save();
        }

        private ObservableCollection<IDisplayableObject> Items { get; } = new ObservableCollection<IDisplayableObject>();

        ObservableCollection<IDisplayableObject> ISavedSearchSupport.SavedSearches
        {
            get { return Items; }
        }

        /// <summary>The search now, named by its text (or, for a browse, by its scope).</summary>
        public IDisplayableObject AddCurrentStateToSavedSearches()
        {
            string favorite = m_currentFavorite();
            NavigateAndSearchContext context = HomeViewModel.ReadFavoriteXml(favorite);
            // A search with no text, such as a browse, takes its scope's display name instead.
            var search = new SavedSearch(this, string.IsNullOrEmpty(context.SearchString) ? context.BreadcrumbData.DisplayName : context.SearchString, favorite);
            // Adding raises CollectionChanged, which saves the list.
            Items.Add(search);
            return search;
        }

        public void SaveCurrentStateAsSavedSearch(IDisplayableObject savedSearch)
        {
            ((SavedSearch)savedSearch).Favorite = m_currentFavorite();
            // Setting Favorite does not save on its own, so the list is written here.
            Save();
        }

        public void ExecuteSavedSearch(IDisplayableObject savedSearch)
        {
            m_restoreFavorite(((SavedSearch)savedSearch).Favorite);
        }

        public void DeleteSavedSearch(IDisplayableObject savedSearch)
        {
            // Removing raises CollectionChanged, which saves the list; an item not in the list
            // changes nothing.
            Items.Remove(savedSearch);
        }

        private void Save()
        {
            // Writes the whole list each time, as a SavedSearches element with one SavedSearch
            // element per item, in list order.
            if (m_settings != null)
                m_settings.SetValue(SettingScope.User, SettingName, new XElement("SavedSearches", Items.Cast<SavedSearch>().Select(s => new XElement("SavedSearch", new XAttribute("Name", s.Name), s.Favorite))).ToString());
        }

        /// <summary>A saved search; a new name is kept at once.</summary>
        private class SavedSearch : IDisplayableObject
        {
            private readonly SavedSearches m_owner;
            private string m_name;

            public SavedSearch(SavedSearches owner, string name, string favorite)
            {
                m_owner = owner;
                m_name = name;
                Favorite = favorite;
            }

            public string Favorite { get; set; }

            public string Name
            {
                get { return m_name; }
                set
                {
                    // Each rename rewrites the owner's whole list at once.
                    m_name = value;
                    m_owner.Save();
                }
            }
        }
    }
}
