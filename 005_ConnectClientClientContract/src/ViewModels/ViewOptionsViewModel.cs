/*
 * Adapts an IViewOptions object for data binding. Most properties read and write straight through
 * to ViewOptions and raise PropertyChanged for their own name. The constructor fixes the icon size
 * choices, subscribes to the GroupBy object's change events and then calls SetDefaults, which
 * applies the current view's default setting through the public setters. Group-by changes move
 * from GroupBy into ViewOptions.GroupByProperty through the event handler, and UpdateGroupOrder
 * copies the sort direction back the other way. SupportedGroupByOptions builds a menu list for the
 * current view and caches it by view name.
 */
namespace Connect.Client.ClientContract.ViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Resources = Connect.Client.ClientContract.Resources.Resources;

    public class ViewOptionsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Cached menu array built by SupportedGroupByOptions; it is rebuilt when it is null or
        /// when m_currentViewName no longer matches ViewOptions.CurrentViewName.
        /// </summary>
        private GroupByOption[] m_supportedGroupByOptions;
        private GroupByOptions m_groupByOptions = new GroupByOptions();
        private string m_currentViewName = string.Empty;


        /// <summary>
        /// If viewOptions is null, SetDefaults returns at once and the group-by handler ignores
        /// every change.
        /// </summary>
        public ViewOptionsViewModel(IViewOptions viewOptions)
        {
            ViewOptions = viewOptions;
            ViewIconSizeChoices = new List<double>(5);
            ViewIconSizeChoices.Add(16);
            ViewIconSizeChoices.Add(32);
            ViewIconSizeChoices.Add(50);
            ViewIconSizeChoices.Add(75);
            ViewIconSizeChoices.Add(100);
            // Subscribing before SetDefaults runs means the GroupBy values set there are also
            // written to ViewOptions.GroupByProperty through the handler.
            GroupBy.PropertyChanged += ViewOptionsGroupBy_PropertyChanged;
            SetDefaults();
        }

        public bool ViewTextLabelsOn
        {
            get
            {
                return ViewOptions.ViewTextLabels;
            }

            set
            {
                ViewOptions.ViewTextLabels = value;
                Notify("ViewTextLabelsOn");
            }
        }

        public long ViewTextLabelsMaxSize
        {
            get
            {
                return ViewOptions.ViewTextLabelsMaxSize;
            }

            set
            {
                ViewOptions.ViewTextLabelsMaxSize = value;
                Notify("ViewTextLabelsMaxSize");
            }
        }

        public bool ViewColumnHeadersOn
        {
            get
            {
                return ViewOptions.ViewColumnHeaders;
            }

            set
            {
                ViewOptions.ViewColumnHeaders = value;
                Notify("ViewColumnHeadersOn");
            }
        }

        public string ViewColumnHeaderOrder
        {
            get
            {
                return ViewOptions.ViewColumnHeaderOrder;
            }

            set
            {
                ViewOptions.ViewColumnHeaderOrder = value;
                Notify("ViewColumnHeaderOrder");
            }
        }

        public ViewIdentifierEnum ActiveProviderView
        {
            get
            {
                return ViewOptions.CurrentView;
            }

            set
            {
                ViewOptions.CurrentView = value;
                Notify("ActiveProviderView");
                // Both capability flags are read from ViewOptions, so bound controls are told to
                // re-read them after the view changes.
                Notify("CanDisableTextLabels");
                Notify("CanHideColumnHeaders");
            }
        }

        public bool CanDisableTextLabels
        {
            get
            {
                return ViewOptions.CanDisableTextLabels;
            }
        }

        public bool CanHideColumnHeaders
        {
            get
            {
                return ViewOptions.CanHideColumnHeaders;
            }
        }

        public double ViewIconSize
        {
            get
            {
                return ViewOptions.ViewIconSize;
            }

            set
            {
                ViewOptions.ViewIconSize = value;
                Notify("ViewIconSize");
                // The capability flags are re-raised here too, because they are read from
                // ViewOptions after the icon size changes.
                Notify("CanDisableTextLabels");
                Notify("CanHideColumnHeaders");

            }
        }

        public GroupByOptions GroupBy
        {
            get
            {
                return m_groupByOptions;
            }
            set
            {
                m_groupByOptions = value;
                Notify("GroupBy");
            }
        }

        public IViewOptions ViewOptions { get; set; }
        public List<double> ViewIconSizeChoices { get; private set; }

        public GroupByOption[] SupportedGroupByOptions
        {
            get
            {
                // There is case that ViewOptions.CurrentViewName is null (unexceptdedly).
                if (ViewOptions == null || ViewOptions.CurrentViewName == null)
                {
                    return null;
                }

                // A missing cache or a different view name forces a rebuild; otherwise the same
                // array instance is returned.
                if ((m_supportedGroupByOptions == null) || (m_currentViewName != ViewOptions.CurrentViewName))
                {
                    m_supportedGroupByOptions = ViewOptions.CurrentViewSupportedViewOptions.GroupByOptions;
                    if (m_supportedGroupByOptions == null)
                    {
                        // The cache field is left null and the view name is not recorded, so the
                        // next read tries again.
                        return null; // no options
                    }

                    foreach (GroupByOption option in m_supportedGroupByOptions)
                    {
                        // Sets Tag to "by" on each element of the provider's array, marking it as
                        // a group-by field as opposed to an "order" entry.
                        option.Tag = "by";
                    }                                       

                    // With two provider options A and B, the result has seven entries: A, B, null,
                    // Ascending, Descending, null, bynone. The null entries act as separators.
                    var options = new List<GroupByOption>(m_supportedGroupByOptions);
                    options.Add(null); // separator
                    // Ascending is the only entry created with IsSet true.
                    options.Add(new GroupByOption() { DisplayName = Resources.GroupByAscendingMenuHeader, Name = "Ascending", Tag = "order", IsSet = true });
                    options.Add(new GroupByOption() { DisplayName = Resources.GroupByDescendingMenuHeader, Name = "Descending", Tag = "order" });
                    options.Add(null); // separator
                    options.Add(new GroupByOption() { DisplayName = Resources.GroupByNoneMenuHeader, Name = "bynone", Tag = "by" });                    
                    m_supportedGroupByOptions = options.ToArray();
                    // The view name is recorded only after a successful build, and it is what keys
                    // the cache.
                    m_currentViewName = ViewOptions.CurrentViewName;
                }
                return m_supportedGroupByOptions;
            }
        }

        public void UpdateGroupOrder()
        {
            // Any direction other than Ascending sets Descending, so exactly one of the two flags
            // ends up true.
            bool isOrderAscneding = ViewOptions.GroupByProperty.Direction == ListSortDirection.Ascending;
            GroupBy.Ascending = isOrderAscneding;
            GroupBy.Descending = !isOrderAscneding;
        }
        public void SetDefaults()
        {
            // The ViewOptions can be null at some point, before it's initializes. Also, there is case that ViewOptions.CurrentViewName is null (unexceptdedly).
            if (ViewOptions == null || ViewOptions.CurrentViewName == null)
            {
                return;
            }

            // Nothing is changed unless the current view supplies a default setting.
            ViewOptionsSetting viewOptionsSetting = ViewOptions.CurrentViewSupportedViewOptions.DefaultViewOptionsSetting;

            if (viewOptionsSetting == null)
            {
                return;
            }

            // Set the View.
            this.ActiveProviderView = viewOptionsSetting.ViewIdentifier;

            // set the Icon Size.
            this.ViewIconSize = viewOptionsSetting.ViewIconSize;

            // Each assignment goes through the public setter, so ViewOptions is updated and a
            // change notification is raised.
            this.ViewColumnHeadersOn = viewOptionsSetting.IsViewColumnHeadersOn;

            this.ViewTextLabelsOn = viewOptionsSetting.IsViewTextLabelsOn;
            // The text label maximum is always set to 32, whatever the default setting holds.
            this.ViewTextLabelsMaxSize = 32;

            // Set the group by property, or none.
            if (!string.IsNullOrEmpty(viewOptionsSetting.GroupBy))
            {
                // This assignment goes through GroupBy, whose change event is forwarded to
                // ViewOptions by ViewOptionsGroupBy_PropertyChanged.
                GroupBy.ByProperty = viewOptionsSetting.GroupBy;
            }
            else
            {
                // A null or empty GroupBy in the setting means no grouping.
                GroupBy.None = true;
            }

            // The direction is reset to ascending on every call, whatever the previous order was.
            GroupBy.Ascending = true;
        }

        private void ViewOptionsGroupBy_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Before ViewOptions is assigned, GroupBy changes stay local.
            if (ViewOptions == null)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case "ByProperty":
                case "Ascending":
                case "Descending":
                    // A change is written back only when GroupBy differs from the current
                    // GroupByProperty, so an equal value is not assigned again. For example,
                    // ByProperty "Name" with Ascending false becomes SortDescription("Name",
                    // Descending).
                    if (!GroupBy.IsEqualTo(ViewOptions.GroupByProperty))
                    {
                        ViewOptions.GroupByProperty = new SortDescription(GroupBy.ByProperty, GroupBy.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
                    }

                    break;
            }
        }

        #region INotifyPropertyChanged Implementation

        /// <summary>Occurs when a property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies the specified property name.</summary>
        /// <param name="propertyName">Name of the property.</param>
        private void Notify(string propertyName)
        {
            // With no subscribers the event field is null, so the call does nothing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
