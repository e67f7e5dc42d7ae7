/*
 * Lets the user choose a provider view's layout (thumbnail or details), icon size and grouping,
 * and writes each choice into the ViewOptionsViewModel held in DataContext. The constructor
 * enables only the controls the current view supports, and the Loaded handler then sets the radio
 * buttons and slider from the view model. The group-by submenu is built when its popup loads and
 * is rebuilt only when the current view name changes. That load also subscribes to
 * ViewOptions.PropertyChanged, so later grouping or view changes keep the menu and enable states
 * in step. The subscription is dropped when the control is hidden. Slider positions are 1-based
 * and map to ViewIconSizeChoices indexes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ClientUI.ViewModels;
using Connect.Client.ClientApplication;

namespace Connect.Client.ClientUI.Controls
{
    /// <summary>
    /// Interaction logic for ViewOptionsControl.xaml
    /// </summary>
    public partial class ViewOptionsControl : UserControl
    {
        /// <summary>
        /// Name of the view the group-by menu was last built for. The menu is rebuilt whenever
        /// CurrentViewName differs from this value, which starts as an empty string.
        /// </summary>
        string m_currentViewName = string.Empty;

        public ViewOptionsControl( object dataContext )
        {
            InitializeComponent();

            // DataContext must be set before UpdateControlEnableStates, because ViewModelContract
            // reads it.
            DataContext = dataContext;
            UpdateControlEnableStates();

            IsVisibleChanged += ViewOptionsControl_IsVisibleChanged;
        }

        /// <summary>
        /// Only the hide transition is handled. SubmenuPopup_Loaded subscribes to PropertyChanged
        /// when it loads, so the handler is released here while the control is hidden.
        /// </summary>
        void ViewOptionsControl_IsVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
        {
            if( IsVisible )
            {
                return;
            }

            ViewModelContract.ViewOptions.PropertyChanged -= Provider_PropertyChanged;
        }

        private void UpdateControlEnableStates()
        {
            IViewOptions viewOptions = ViewModelContract.ViewOptions;

            // With no supported-options object, every control keeps the enable state it already
            // has.
            if( viewOptions.CurrentViewSupportedViewOptions == null )
            {
                return;
            }

            IconSizeSliderControl.IsEnabled = viewOptions.CurrentViewSupportedViewOptions.CanChangeIconSizes;

            // Both buttons start disabled, and only identifiers present in the list turn one back
            // on. Other enum values are ignored. For example, a list of just {DetailsView} leaves
            // Thumbnail disabled and Details enabled.
            ThumbnailViewRadioButton.IsEnabled = false;
            DetailViewRadioButton.IsEnabled = false;

            if( viewOptions.CurrentViewSupportedViewOptions.ViewIdentifiers != null )
            {
                foreach( ViewIdentifierEnum viewId in viewOptions.CurrentViewSupportedViewOptions.ViewIdentifiers )
                {
                    switch( viewId )
                    {
                        case ViewIdentifierEnum.ThumbnailView:
                            {
                                ThumbnailViewRadioButton.IsEnabled = true;
                                break;
                            }
                        case ViewIdentifierEnum.DetailsView:
                            {
                                DetailViewRadioButton.IsEnabled = true;
                                break;
                            }
                    }
                }
            }

            TextLabelsBorder.IsEnabled = viewOptions.CurrentViewSupportedViewOptions.IsViewTextLabelsEnabled;
            ColumnHeadersBorder.IsEnabled = viewOptions.CurrentViewSupportedViewOptions.IsViewColumnHeadersEnabled;

            // Grouping is offered only when at least one group-by option exists. A null or empty
            // array disables it.
            if( viewOptions.CurrentViewSupportedViewOptions.GroupByOptions == null
                || viewOptions.CurrentViewSupportedViewOptions.GroupByOptions.Length == 0 )
            {
                GroupByControl.IsEnabled = false;
            }
            else
            {
                GroupByControl.IsEnabled = true;
            }
        }

        private void ViewRadioButton_Checked( object sender, RoutedEventArgs e )
        {
            ViewOptionsViewModel vvm = DataContext as ViewOptionsViewModel;
            RadioButton viewRadioBtn = sender as RadioButton;
            // Any sender other than the thumbnail button is treated as the details button.
            if( viewRadioBtn == ThumbnailViewRadioButton )
            {
                vvm.ActiveProviderView = ViewIdentifierEnum.ThumbnailView;
            }
            else
            {
                vvm.ActiveProviderView = ViewIdentifierEnum.DetailsView;
            }
        }

        private void IconSizeTextBlock_MouseLeftButtonUp( object sender, MouseButtonEventArgs e )
        {
            TextBlock iconSizeText = sender as TextBlock;
            ViewOptionsViewModel viewOptionsVM = DataContext as ViewOptionsViewModel;
            // The label's Tag holds the size as text and is parsed as a double. The slider is then
            // moved to match, so both controls show the same size.
            viewOptionsVM.ViewIconSize = double.Parse(iconSizeText.Tag as string);
            SetSliderValueFromViewModel();
        }

        /// <summary>
        /// Finds the icon size slider value from the icon size value in the viewmodel
        /// </summary>
        private void SetSliderValueFromViewModel()
        {
            ViewOptionsViewModel viewOptionsVM = DataContext as ViewOptionsViewModel;
            // Only the first five choices are searched, using exact double equality. A match at
            // index i puts the slider at i+1, so a size equal to choice[2] gives slider value 3.
            // With no match the slider is left where it is.
            for( int i=0; i < 5; i++ )
            {
                if( viewOptionsVM.ViewIconSize == viewOptionsVM.ViewIconSizeChoices[i] )
                {
                    IconSizeSlider.Value = i+1;
                    return;
                }
            }
        }

        private void IconSizeSlider_ValueChanged( object sender, RoutedPropertyChangedEventArgs<double> e )
        {
            ViewOptionsViewModel viewOptionsVM = DataContext as ViewOptionsViewModel;
            // Skips the update whenever DataContext is not a ViewOptionsViewModel.
            if( viewOptionsVM != null )
            {
                // Inverse of SetSliderValueFromViewModel: slider value 3 gives index 2. The cast
                // truncates, so 2.7 gives 2 and then index 1. Moving the slider from code also
                // runs this handler, which writes the same size back.
                int index = ((int)e.NewValue) - 1;
                viewOptionsVM.ViewIconSize = viewOptionsVM.ViewIconSizeChoices[index];
            }
        }

        private void UserControl_Loaded( object sender, RoutedEventArgs e )
        {
            ViewOptionsViewModel viewOptionVM = DataContext as ViewOptionsViewModel;
            if( viewOptionVM == null )
            {
                return;
            }

            // Only these two view values check a button. Any other value leaves both buttons
            // unchecked.
            if( viewOptionVM.ActiveProviderView == ViewIdentifierEnum.ThumbnailView )
            {
                ThumbnailViewRadioButton.IsChecked = true;
            }
            else if( viewOptionVM.ActiveProviderView == ViewIdentifierEnum.DetailsView )
            {
                DetailViewRadioButton.IsChecked = true;
            }

            SetSliderValueFromViewModel();
        }

        private void ApplyGroupBySettings( SortDescription newGroupByProperty )
        {
            // Copies the SortDescription into the GroupBy fields. Ascending and Descending come
            // from the same direction, so exactly one of them ends up true.
            ViewModelContract.GroupBy.ByProperty = newGroupByProperty.PropertyName;
            ViewModelContract.GroupBy.Ascending = newGroupByProperty.Direction == ListSortDirection.Ascending;
            ViewModelContract.GroupBy.Descending = newGroupByProperty.Direction == ListSortDirection.Descending;
        }

        private ViewOptionsViewModel ViewModelContract
        {
            get
            {
                return DataContext as ViewOptionsViewModel;
            }
        }

        private void MenuItem_Clicked( object sender, RoutedEventArgs e )
        {
            MenuItem menuItem = sender as MenuItem;
            if( menuItem == null )
            {
                return;
            }
            // Each item built in SubmenuPopup_Loaded carries its GroupByOption as its Tag. That
            // option's own Tag string names the group it belongs to.
            GroupByOption groupByOption = menuItem.Tag as GroupByOption;

            //uncheck items of same grouping
            foreach( var menuObj in GroupByControl.Items )
            {
                var groupMenuItem = menuObj as MenuItem;
                if( groupMenuItem != null )
                {
                    var groupObj = groupMenuItem.Tag as GroupByOption;

                    // Items whose option shares the clicked item's group Tag act as one radio
                    // group: only the clicked item stays checked. Items in other groups are left
                    // as they are.
                    if( (groupObj.Tag as string) == (groupByOption.Tag as string) )
                    {
                        groupMenuItem.IsChecked = groupMenuItem == menuItem;
                    }
                }
            }

            ViewOptionsViewModel vm = DataContext as ViewOptionsViewModel;
            // A "by" option sets the grouping property from its Name. An "order" option sets the
            // direction from its Name. Any other tag changes only the check marks above.
            if( (groupByOption.Tag as string) == "by" )
            {
                vm.GroupBy.ByProperty = groupByOption.Name;
            }
            else if( (groupByOption.Tag as string) == "order" )
            {
                vm.GroupBy.Ascending = groupByOption.Name == "Ascending";
                vm.GroupBy.Descending = groupByOption.Name == "Descending";
            }
        }
 
        private void SubmenuPopup_Loaded( object sender, RoutedEventArgs e )
        {     
            try
            {
                IViewOptions viewOptions = ViewModelContract.ViewOptions;
                // The menu is rebuilt only when the view name has changed. Otherwise only the
                // sort-order marks are refreshed, which keeps the items and their checks.
                if( m_currentViewName != viewOptions.CurrentViewName )
                {
                    GroupByControl.Items.Clear();
                    m_currentViewName = viewOptions.CurrentViewName;

                    //fill up list of things we can group by 
                    var fields = ViewModelContract.SupportedGroupByOptions;

                    if( fields != null )
                    {
                        foreach( var field in fields )
                        {
                            // Null entries in the option list become separators.
                            if( field == null )
                            {
                                //this is a separator
                                GroupByControl.Items.Add( new Separator() );
                                continue;
                            } 
                            // An item is checked if its option reports IsSet or if its name equals
                            // the provider's current grouping property.
                            bool isChecked = field.IsSet;
                            if( viewOptions.GroupByProperty != null )
                            {
                                if( field.Name == viewOptions.GroupByProperty.PropertyName )
                                {
                                    isChecked = true;
                                }
                            }

                            // Name and Tag are what MenuItem_Clicked and UpdateGroupSortOrder
                            // later read to find the item's group and direction.
                            var menuItem = new MenuItem() { Header = field.DisplayName, Name = field.Name, Tag = field, IsChecked = isChecked };
                            GroupByControl.Items.Add( menuItem );
                        }
                        // After building, the sort-order marks are set from the provider's current
                        // direction. This happens only when the option list was non-null.
                        UpdateGroupSortOrder();
                    }
                }
                else
                {
                    UpdateGroupSortOrder();
                }

                // Separators count as items here, so a list of separators alone still enables the
                // menu.
                if( GroupByControl.Items == null || GroupByControl.Items.Count == 0 )
                {
                    GroupByControl.IsEnabled = false;
                }
                else
                {
                    GroupByControl.IsEnabled = true;
                }

                // Pushes the provider's current grouping into the view model on every popup load.
                ApplyGroupBySettings( viewOptions.GroupByProperty );

                // This subscribes on every load, removing any earlier subscription first so only
                // one handler stays attached.
                viewOptions.PropertyChanged -= Provider_PropertyChanged;
                viewOptions.PropertyChanged += Provider_PropertyChanged;
            }
            catch( Exception ex )
            {
                // Exceptions go to the application's handler rather than propagating out of the
                // Loaded event.
                Connect.Client.ClientApplication.Application.Instance.HandleException( ex );
            }
        }

        /// <summary>
        /// Make sure that check boxes are correct for sort order
        /// </summary>
        private void UpdateGroupSortOrder()
        {
            IViewOptions viewOptions = ViewModelContract.ViewOptions;

            // Any direction other than Ascending checks the "Descending" item.
            bool IsAscending = viewOptions.GroupByProperty.Direction == ListSortDirection.Ascending;

            foreach( var menuObj in GroupByControl.Items )
            {
                var groupMenuItem = menuObj as MenuItem;
                if( groupMenuItem != null )
                {
                    // Items are matched by Name, which SubmenuPopup_Loaded copied from each
                    // option's Name.
                    if( groupMenuItem.Name == "Ascending" )
                    {
                        groupMenuItem.IsChecked = IsAscending;
                    }
                    else if( groupMenuItem.Name == "Descending" )
                    {
                        groupMenuItem.IsChecked = !IsAscending;
                    }
                }
            }

            // Once the marks are set, the view model is asked to update its group order.
            ViewModelContract.UpdateGroupOrder();
        }

        /// <summary>
        /// Follows the provider's view options while the popup is shown: a new grouping is put
        /// into the group-by menu, a new view re-enables the controls it supports.
        /// </summary>
        private void Provider_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            try
            {
                switch( e.PropertyName )
                {
                    // A grouping change updates the view model first and then refreshes the
                    // direction marks.
                    case "GroupByProperty":
                        ApplyGroupBySettings( ViewModelContract.ViewOptions.GroupByProperty );
                        UpdateGroupSortOrder();
                        break;
                    // Both property names trigger the same re-evaluation of which controls the new
                    // view supports.
                    case "CurrentView":
                    case "CurrentViewName":
                        UpdateControlEnableStates();
                        break;
                }
            }
            catch( Exception ex )
            {
                Connect.Client.ClientApplication.Application.Instance.HandleException( ex );
            }
        }
    }
}
