using System.ComponentModel;

namespace Connect.Client.ClientContract
{
    /// <summary>
    /// The display options of a provider's results view, as the view-options popup reads and sets
    /// them through <see cref="ViewModels.ViewOptionsViewModel"/>. A change raises PropertyChanged
    /// with the property's name.
    /// </summary>
    public interface IViewOptions : INotifyPropertyChanged
    {
        /// <summary>The view shown now (thumbnails, details...).</summary>
        ViewIdentifierEnum CurrentView { get; set; }

        /// <summary>The name of the view shown now; null until a view is shown.</summary>
        string CurrentViewName { get; }

        /// <summary>What the view shown now lets the user change; null when no view is shown.</summary>
        ViewSupportedViewOptions CurrentViewSupportedViewOptions { get; }

        bool CanDisableTextLabels { get; }

        bool CanHideColumnHeaders { get; }

        double ViewIconSize { get; set; }

        bool ViewTextLabels { get; set; }

        long ViewTextLabelsMaxSize { get; set; }

        bool ViewColumnHeaders { get; set; }

        string ViewColumnHeaderOrder { get; set; }

        /// <summary>
        /// The property the results are grouped by and the order of the groups; the property name
        /// "bynone" means no grouping.
        /// </summary>
        SortDescription GroupByProperty { get; set; }
    }
}
