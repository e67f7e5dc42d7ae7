/*
 * Drives a popup of suggested searches grouped by suggester, and supplies three converters that
 * map values to Visibility. The popup's view model holds SearchSuggesters, each with
 * SuggestedSearches whose IsSelected flags carry the keyboard selection. HandleKeyboardNavigation
 * lets the owning control forward Up and Down, which move the selected item forward or backward
 * across all groups in order, wrapping at either end. A mouse release on a named button decides
 * whether the popup stays open. Each converter starts from a default Visibility and keeps it when
 * the input cannot be read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Input;
using Connect.Client.ClientUI.ViewModels;

namespace Connect.Client.ClientUI.Controls
{
    public partial class SuggestedSearchesPopup
    {
        public SuggestedSearchesPopup()
        {
            InitializeComponent();
        }

        private void PopupItemsListView_Loaded(object sender, RoutedEventArgs e)
        {
            // Uses the "GroupItemStyle" resource from MainGrid as the container style for the
            // list's groups once the list view has loaded.
            var headerStyle = MainGrid.Resources["GroupItemStyle"] as Style;
            (sender as ListView).GroupStyle.Add(new GroupStyle {ContainerStyle = headerStyle});
        }

        private void Popup_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the element the mouse was released over; only buttons count,
            // matched by name with a case-sensitive comparison.
            var button = e.OriginalSource as Button;
            if (button != null)
            {
                if (string.Compare(button.Name, "SearchTermButton", false) == 0)
                {
                    IsOpen = false;
                }
                else if (string.Compare(button.Name, "DeleteTermButton", false) == 0)
                {
                    var viewModel = DataContext as SuggestedSearchesPopupViewModel;
                    // After a deletion the popup stays open only while some suggestions remain.
                    IsOpen = viewModel.HasSuggestedSearches;
                }
            }
        }

        /// <summary>
        /// Returns true for Up and Down so the caller knows the key was consumed; every other key
        /// returns false and changes nothing.
        /// </summary>
        public bool HandleKeyboardNavigation(Key key)
        {
            switch (key)
            {
                case Key.Up:
                case Key.Down:
                    if (key == Key.Down)
                        MoveToNextItem();
                    else
                        MoveToPreviousItem();
                    return true;
            }
            return false;
        }

        private void MoveToNextItem()
        {
            var viewModel = DataContext as SuggestedSearchesPopupViewModel;
            if (!viewModel.HasSuggestedSearches)
            {
                return;
            }
            // Assumes at most one item is selected: the forward scan clears the first selected
            // item it meets, then selects the item after it in the same or a later group, and
            // foundNewSelection breaks out of both loops.
            var foundNewSelection = false;
            var foundPrevSelection = false;
            for (var i = 0; i < viewModel.SearchSuggesters.Count; i++)
            {
                for (var j = 0; j < viewModel.SearchSuggesters[i].SuggestedSearches.Count; j++)
                {
                    if (foundPrevSelection)
                    {
                        viewModel.SearchSuggesters[i].SuggestedSearches[j].IsSelected = true;
                        foundNewSelection = true;
                        break;
                    }
                    if (viewModel.SearchSuggesters[i].SuggestedSearches[j].IsSelected)
                    {
                        viewModel.SearchSuggesters[i].SuggestedSearches[j].IsSelected = false;
                        foundPrevSelection = true;
                    }
                }
                if (foundNewSelection)
                {
                    break;
                }
            }
            // Reached when nothing was selected or the last item was, and wraps to the first item
            // of the first non-empty group. With groups [A, B] and [C], B moves to C, while C is
            // cleared with nothing after it, so A is selected.
            if(!foundNewSelection)
            {
                for (var i = 0; i < viewModel.SearchSuggesters.Count; i++)
                {
                    if (viewModel.SearchSuggesters[i].SuggestedSearches.Count > 0)
                    {
                        viewModel.SearchSuggesters[i].SuggestedSearches[0].IsSelected = true;
                        foundNewSelection = true;
                        break;
                    }
                }
            }
        }

        private void MoveToPreviousItem()
        {
            var viewModel = DataContext as SuggestedSearchesPopupViewModel;
            if (!viewModel.HasSuggestedSearches)
            {
                return;
            }
            var foundNewSelection = false;
            var foundPrevSelection = false;
            // Mirror of MoveToNextItem, scanning groups and items from the end towards the start.
            for (var i = viewModel.SearchSuggesters.Count - 1; i >= 0; i--)
            {
                for (var j = viewModel.SearchSuggesters[i].SuggestedSearches.Count - 1; j >=0; j--)
                {
                    if (foundPrevSelection)
                    {
                        viewModel.SearchSuggesters[i].SuggestedSearches[j].IsSelected = true;
                        foundNewSelection = true;
                        break;
                    }
                    if (viewModel.SearchSuggesters[i].SuggestedSearches[j].IsSelected)
                    {
                        viewModel.SearchSuggesters[i].SuggestedSearches[j].IsSelected = false;
                        foundPrevSelection = true;
                    }
                }
                if (foundNewSelection)
                {
                    break;
                }
            }
            // Wraps to the last item of the last non-empty group. With groups [A, B] and [C] and A
            // selected, the backward scan passes C and B, clears A, finds nothing before it, and
            // so selects C.
            if (!foundNewSelection)
            {
                for (var i = viewModel.SearchSuggesters.Count - 1; i >= 0; i--)
                {
                    if (viewModel.SearchSuggesters[i].SuggestedSearches.Count > 0)
                    {
                        viewModel.SearchSuggesters[i].SuggestedSearches[viewModel.SearchSuggesters[i].SuggestedSearches.Count - 1].IsSelected = true;
                        foundNewSelection = true;
                        break;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// IntToVisibilityConverter
    /// </summary>
    public class IntToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Method to convert an input int value to visibility
        /// </summary>
        /// <returns> visibility status. </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A positive int gives Visible and zero or a negative gives Collapsed, so 3 gives
            // Visible and 0 gives Collapsed. A null or any value that is not a boxed int makes the
            // cast throw, and the catch leaves Visible.
            var visibility = Visibility.Visible;

            try
            {
                int convertedValue = (int)value;

                if (convertedValue > 0)
                {
                    visibility = Visibility.Visible;
                }
                else
                {
                    visibility = Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                // eat it
            }

            return visibility;
        }

        // not implemented
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    
    // CanDeleteSearchVisibilityConverter TRUE MEANS HIDDEN
    /// <summary>
    /// CanDeleteSearchVisibilityConverterTrueMeansHidden
    /// </summary>
    public class CanDeleteSearchVisibilityConverterTrueMeansHidden : IValueConverter
    {
        /// <summary>
        /// Method Convert
        /// </summary>
        /// <param name="value">Boolean true means search CAN be deleted.</param>
        /// <returns> search is hidden? </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visibility = Visibility.Hidden;

            try
            {
                // Parsing the value's text accepts both a bool and the strings "True" or "false";
                // a null value or other text throws and leaves the Hidden default.
                var _value = Boolean.Parse(value.ToString());

                // True gives Hidden, which keeps the layout space, while false gives Visible.
                if (_value == true)
                {
                    visibility = Visibility.Hidden;
                }
                else
                {
                    visibility = Visibility.Visible;
                }
            }
            catch (Exception)
            {
                // eat it
            }

            return visibility;
        }

        // not implemented
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    

    // CanDeleteSearchVisibilityConverter TRUE MEANS VISIBLE
    /// <summary>
    /// CanDeleteSearchVisibilityConverterTrueMeansVisible
    /// </summary>
    public class CanDeleteSearchVisibilityConverterTrueMeansVisible : IValueConverter
    {
        /// <summary>
        /// Method Convert
        /// </summary>
        /// <param name="value">Boolean true means search CAN be deleted.</param>
        /// <returns> visibility status. </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visibility = Visibility.Visible;

            try
            {
                // True gives Visible and false gives Collapsed, which, unlike Hidden in the other
                // converter, frees the layout space. A null value or text that is not a boolean
                // leaves the Visible default.
                var _value = Boolean.Parse(value.ToString());

                if (_value == true)
                {
                    visibility = Visibility.Visible;
                }
                else
                {
                    visibility = Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                // eat it
            }

            return visibility;
        }

        // not implemented
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

}
