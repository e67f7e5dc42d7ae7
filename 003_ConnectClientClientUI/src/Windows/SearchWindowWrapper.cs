using System;
using System.Linq;
using System.Windows.Controls;
using Connect.Client.ClientFramework.Currency.Enums;
using Connect.Client.ClientUI.ViewModels;
using Application = Connect.Client.ClientApplication.Application;

namespace Connect.Client.ClientUI.Windows
{
    /// <summary>
    /// The search window as the client UI service hands it to the host: the client control, and
    /// the preferences it keeps between runs in the user's settings (category "ClientUI"): the
    /// recent searches its search box suggests, newest first.
    /// </summary>
    internal class SearchWindowWrapper : UserControl
    {
        private const string SettingsCategory = "ClientUI";
        private const string RecentSearchesName = "RecentSearches";

        private readonly ClientControl _clientControl;

        internal SearchWindowWrapper()
        {
            _clientControl = new ClientControl();
            Content = _clientControl;

            // Oldest first, so that the newest ends at the head of the history.
            string recent = Application.Instance.SettingManager.GetValue(SettingScope.User, SettingsCategory, RecentSearchesName);
            if (!string.IsNullOrEmpty(recent))
            {
                foreach (string search in Enumerable.Reverse(recent.Split('\n')))
                    ViewModel.AddSuggestedSearch(search);
            }
        }

        private ClientControlViewModel ViewModel
        {
            get { return (ClientControlViewModel)_clientControl.DataContext; }
        }

        internal bool DisplayException(Exception ex, Action exceptionHandlingCompleted)
        {
            return _clientControl.DisplayException(ex, exceptionHandlingCompleted);
        }

        /// <summary>
        /// Keeps the recent searches: those the session-history suggester (the first of the
        /// popup's suggesters) suggests for an empty search box.
        /// </summary>
        internal void SavePreferences()
        {
            SearchSuggesterViewModel history = ViewModel.SuggestedSearchesPopupViewModel.SearchSuggesters[0];
            history.CurrentSearchText = string.Empty;
            string recent = string.Join("\n", history.SuggestedSearches.Select(s => s.Search.Name));
            Application.Instance.SettingManager.SetValue(SettingScope.User, SettingsCategory, RecentSearchesName, recent);
        }
    }
}
