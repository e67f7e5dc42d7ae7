using System;
using System.Windows.Controls;
using System.Windows.Media;
using Connect.Client.ClientContract.ViewModels;

namespace Connect.Client.ClientContract
{
    /// <summary>
    /// The older provider contract of the client (before IProvider of the provider framework):
    /// a content source with its control, searches, browsing and favourites.
    /// </summary>
    public interface IClientProvider
    {
        string Name { get; }

        string NetworkName { get; }

        string IContentProviderId { get; }

        ImageSource ImageSource { get; }

        string ProviderInstanceId { get; }

        Control GetClientControl();

        void DoTopLevelFolderSearch(bool resetGlobalCfg);

        void DoSearch(string searchString, bool resetGlobalCfg);

        void DoBrowse(BreadcrumbData browseToLocation, bool resetGlobalCfg);

        void RedoLastSearch();

        void CancelSearch();

        void ClearSearch();

        bool SupportsDownload();

        Action LowPriorityTaskHandler { get; }

        string ComposeFavoriteXml();

        void RestoreFavorite(string xmlAsString, bool includeSearchAndLocation);

        bool SupportsSavedSearches { get; }

        string ProviderTypeShortName { get; }

        void SwitchTo(bool resetContext);

        void SwitchFrom();
    }

    /// <summary>
    /// A provider whose results can be filtered, with the control that edits its filters.
    /// </summary>
    public interface IClientProviderFilterable
    {
        bool FilteringActive { get; set; }

        Control GetClientControl();
    }
}
