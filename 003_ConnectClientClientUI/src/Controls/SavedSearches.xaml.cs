/*
 * Shows a list of saved searches bound through DataContext to a ProviderSavedSearchesViewModel,
 * and lets the user run, overwrite, rename, delete and add them. A left-button release runs the
 * selected search by invoking the constructor's delegate on the UI dispatcher and then asking the
 * view model to execute it. Renaming makes the item's EditableTextBlock editable and keeps its
 * prior text: Return or losing focus commits through FinishEdit, and Escape restores it through
 * CancelEdit. Adding a search waits for the item container generator to build the new row before
 * that row can be edited. Whether the list or the "no saved searches" label shows is recalculated
 * on open, on visibility change and after an add.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Connect.Client.ClientContract.Controls;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.ViewModels;
using Connect.Client.Utilities;
using Application = Connect.Client.ClientApplication.Application;

namespace Connect.Client.ClientUI.Controls
{
    public partial class SavedSearches
    {
        /// <summary>
        /// Delegate supplied at construction; when null, clicking an item only asks the view model
        /// to execute the search.
        /// </summary>
        private Delegate m_savedSearchExecutedDelegate;
        /// <summary>
        /// Text an item had when its edit began, kept so CancelEdit can restore it; being a single
        /// field, it always holds the most recently started edit.
        /// </summary>
        private string _originalText;
        /// <summary>
        /// Newly added search whose list row may not exist yet; set by EditNewListBoxItem and
        /// cleared by the generator handler once that row has been made editable.
        /// </summary>
        private IDisplayableObject _addedItem;

        public SavedSearches(Delegate savedSearchExecutedDelegate)
        {
            InitializeComponent();
            m_savedSearchExecutedDelegate = savedSearchExecutedDelegate;
        }

        /// <summary>
        /// Depth-first search in child order that tests each child before descending into it,
        /// returning the first match or null. For a ListBox whose template is Border then
        /// ScrollViewer, the Border fails the test, the recursion into it finds the ScrollViewer,
        /// and that is returned.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        internal void InitiateAddOperation()
        {
            // Scrolls the list to its end and forces a layout pass before the search is added; if
            // the template has no ScrollViewer the scroll is skipped.
            ScrollViewer scrollviewer = FindVisualChild<ScrollViewer>(SavedSearchesList);
            if (scrollviewer != null)
                scrollviewer.ScrollToBottom();
            SavedSearchesList.UpdateLayout();
            AddSavedSearch();
        }

        private ProviderSavedSearchesViewModel ViewModel
        {
            // Null when DataContext is some other type; every caller except
            // UpdateUIElementVisibility uses the result without a null check, so they expect this
            // view model to be present.
            get { return DataContext as ProviderSavedSearchesViewModel; }
        }

        private void SavedSearchesList_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the right-button press in the preview phase keeps it from reaching the list
            // and its items, so a right click does not go on to them.
            e.Handled = true;
        }

        private void SavedSearchesList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var listbox = sender as ListBox;
            if (listbox != null)
            {
                // Acts on whatever is selected when the button is released; with nothing selected
                // the click does nothing.
                var savedSearch = listbox.SelectedItem as IDisplayableObject;
                if (savedSearch != null)
                {
                    if (m_savedSearchExecutedDelegate != null)
                        System.Windows.Application.Current.Dispatcher.Invoke(m_savedSearchExecutedDelegate, savedSearch);
                    ViewModel.ExecuteSavedSearch(savedSearch);
                }
            }
        }

        private void SavedSearchTextblock_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return commits and Escape cancels, each marking the key handled; any other key
                // passes through untouched.
                if (e.Key == Key.Return)
                {
                    FinishEdit(sender);
                    e.Handled = true;
                }
                if (e.Key == Key.Escape)
                {
                    CancelEdit(sender);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Application.Instance.HandleException(ex);
            }
        }

        private void SavedSearchTextblock_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                // Leaving the text block commits the typed name; after Return has already
                // committed, FinishEdit finds the block no longer editable and does nothing.
                FinishEdit(sender);
            }
            catch (Exception ex)
            {
                Application.Instance.HandleException(ex);
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button != null)
                {
                    // Each row's Save button carries its saved search in Tag; a button without one
                    // does nothing.
                    var savedSearch = button.Tag as IDisplayableObject;
                    if (savedSearch != null)
                    {
                        ViewModel.SaveCurrentStateAsSavedSearch(savedSearch);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.Instance.HandleException(ex);
            }
        }

        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Climbs from the clicked button to its enclosing row and starts editing that
                // row's text.
                var item = DependencyListBoxItem(sender as DependencyObject);
                EditExistingListBoxItem(item);
            }
            catch (Exception ex)
            {
                Application.Instance.HandleException(ex);
            }
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var savedSearch = (sender as Button).Tag as IDisplayableObject;
                if (savedSearch == null)
                {
                    return;
                }
                // The prompt is formatted with the search's name, and only a Yes answer removes it
                // from the collection.
                var result = MessageBox.Show(string.Format(Connect.Client.ClientUI.Resources.Resources.RemoveSavedSearchPrompt, savedSearch.Name), Connect.Client.ClientUI.Resources.Resources.RemoveSavedSearchTitle, MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                if (result == MessageBoxResult.Yes)
                {
                    ViewModel.SavedSearchesCollection.Remove(savedSearch);
                }
                // if the containing window was closed...
                if (Application.Instance.Host.IsHostingWindowVisible != null)
                {
                    // Runs whatever the answer was: IsOpen follows the host's report of whether
                    // its window is visible, or is cleared when the host gives no such callback.
                    IsOpen = Application.Instance.Host.IsHostingWindowVisible();
                }
                else
                {
                    IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                Application.Instance.HandleException(ex);
            }
        }

        private void Popup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                IsOpen = false;
            }
        }

        private void AddSavedSearch()
        {
            // The view model adds the current state and returns the new search, but its row may
            // not exist yet, so editing is deferred to the generator's StatusChanged event.
            EditNewListBoxItem(ViewModel.AddCurrentStateToSavedSearches());
            UpdateUIElementVisibility();
            Application.Instance.CIP.RecordCommand("CreateSavedSearch");
        }

        private void EditNewListBoxItem(IDisplayableObject item)
        {
            _addedItem = item;
            // The handler unsubscribes itself once it has handled the pending item, so each add
            // leaves at most this one subscription.
            SavedSearchesList.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
        }

        private void EditExistingListBoxItem(ListBoxItem lb)
        {
            // Looks up the row's editable text by its template name, "editableTextBlockCtrl"; a
            // row without it is left unchanged.
            var textBlock = UIUtil.GetChild<EditableTextBlock>(lb, "editableTextBlockCtrl");
            if (textBlock != null)
            {
                textBlock.IsEditable = true;
                _originalText = textBlock.Text;
            }
        }

        private void FinishEdit(object sender)
        {
            var texBlock = sender as EditableTextBlock;
            if (texBlock != null && texBlock.IsEditable)
            {
                var savedSearch = texBlock.DataContext as IDisplayableObject;
                // Empty text reverts to the current name, while any other text renames the search.
                // Clearing "Weekly" and pressing Return leaves "Weekly"; typing "Daily" renames it
                // to "Daily".
                if (string.IsNullOrEmpty(texBlock.Text))
                    texBlock.Text = savedSearch.Name;
                else
                    savedSearch.Name = texBlock.Text;
                texBlock.IsEditable = false;

                // force an update
                SavedSearchesList.DataContext = SavedSearchesList.DataContext;
            }
        }

        private void CancelEdit(object sender)
        {
            var texBlock = sender as EditableTextBlock;
            if (texBlock != null && texBlock.IsEditable)
            {
                // Puts back the text captured when the edit began and leaves the saved search's
                // name untouched.
                texBlock.Text = _originalText;
                texBlock.IsEditable = false;
            }
        }

        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            // StatusChanged fires for every generator status change; the code acts only once
            // containers are generated and an added item is waiting.
            if (SavedSearchesList.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                if (_addedItem != null)
                {
                    SavedSearchesList.ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
                    EditExistingListBoxItem(SavedSearchesList.ItemContainerGenerator.ContainerFromItem(_addedItem) as ListBoxItem);
                    _addedItem = null;
                }
            }
        }

        private ListBoxItem DependencyListBoxItem(DependencyObject dep)
        {
            // Walks up visual parents until a ListBoxItem is reached, giving null when none
            // encloses the element.
            while (dep != null && !(dep is ListBoxItem))
                dep = VisualTreeHelper.GetParent(dep);
            if (dep != null)
                return dep as ListBoxItem;
            return null;
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            UpdateUIElementVisibility();
        }

        private void UpdateUIElementVisibility()
        {
            // The heading and list show only when at least one search exists; a missing view model
            // or collection counts as empty and shows just the "no saved searches" label.
            if ((ViewModel != null) && (ViewModel.SavedSearchesCollection != null) && (ViewModel.SavedSearchesCollection.Count > 0))
            {
                SavedSearchesLabel.Visibility = Visibility.Visible;
                SavedSearchesList.Visibility = Visibility.Visible;
                NoSavedSearchesLabel.Visibility = Visibility.Collapsed;
            }
            else
            {
                SavedSearchesLabel.Visibility = Visibility.Collapsed;
                SavedSearchesList.Visibility = Visibility.Collapsed;
                NoSavedSearchesLabel.Visibility = Visibility.Visible;
            }
        }

        private void Popup_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateUIElementVisibility();
        }


    }
}
