/*
 * Code-behind for an admin panel that manages search providers through an AdminControlViewModel it
 * creates itself and sets as its DataContext. Each handler reads the view model back from
 * DataContext and acts on its CurrentProvider. Any exception is shown in an error message box. For
 * most actions the handler then selects the first entry of Providers. A selector of provider types
 * works as an add command: choosing any entry but the first creates and adds a provider, and the
 * selector then snaps back to the first entry. The provider list's context menu enables its first
 * three items by position, based on the current provider's state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ClientUI.ViewModels;

namespace Connect.Client.ClientUI.Windows
{
    /// <summary>
    /// Interaction logic for AdminControl.xaml
    /// </summary>
    public partial class AdminControl : UserControl
    {
        private AdminControlViewModel vm;

        /// <summary>
        /// The view model is created after InitializeComponent and becomes the DataContext that
        /// every handler below reads back.
        /// </summary>
        public AdminControl()
        {
            InitializeComponent();
            vm = new AdminControlViewModel();
            this.DataContext = vm;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Providers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ManagedProviderAddRemControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is the resting entry. Any other index asks for a provider of the type at
            // that same position in ProviderTypes, so SelectedIndex 2 requests ProviderTypes[2].
            if (this.ManagedProviderAddRemControl.SelectedIndex != 0)
            {
                try
                {
                    var vm = this.DataContext as AdminControlViewModel;
                    ProviderViewModel newvm;
                    try
                    {
                        newvm = vm.CreateNewProvider(vm.ProviderTypes[this.ManagedProviderAddRemControl.SelectedIndex]);
                        // A null result adds nothing, and the finally block still resets the
                        // selector.
                        if (newvm == null)
                        {
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Connect.Client.ClientUI.Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.ManagedProviderAddRemControl.SelectedIndex = 0;
                        return;
                    }
                    // Only a wrapper that actually holds a provider is handed to the view model.
                    if (newvm.ProviderWrapper.Provider != null)
                    {
                        vm.AddNewProvider(newvm.ProviderWrapper);
                    }
                }
                finally
                {
                    // Setting the index to 0 raises SelectionChanged again, and the index check
                    // above makes this handler ignore it. This leaves the selector ready for the
                    // next pick.
                    this.ManagedProviderAddRemControl.SelectedIndex = 0;
                }
            }
        }

        private void OnRemove(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as AdminControlViewModel;
            if (vm.CurrentProvider != null)
            {
                try
                {
                    vm.RemoveProvider(vm.CurrentProvider);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Connect.Client.ClientUI.Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // Runs whether or not the removal threw, and needs Providers to hold at least one
                // entry, or the indexer throws.
                vm.CurrentProvider = vm.Providers[0];
            }
        }

        private void MenuItem_ClickSetActive(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as AdminControlViewModel;
            if (vm.CurrentProvider != null)
            {
                try
                {
                    vm.ActivateProvider(vm.CurrentProvider);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Connect.Client.ClientUI.Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void MenuItem_ClickEnable(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as AdminControlViewModel;
            if (vm.CurrentProvider != null)
            {
                try
                {
                    vm.CurrentProvider.IsEnabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Connect.Client.ClientUI.Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // As after removal, the selection moves to the first provider even when setting
                // IsEnabled threw.
                vm.CurrentProvider = vm.Providers[0];
            }
        }

        private void MenuItem_ClickDisable(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as AdminControlViewModel;
            if (vm.CurrentProvider != null)
            {
                try
                {
                    vm.CurrentProvider.IsEnabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Connect.Client.ClientUI.Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                vm.CurrentProvider = vm.Providers[0];
            }
        }

        private void MenuItem_ClickRemove(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as AdminControlViewModel;
            if (vm.CurrentProvider != null)
            {
                try
                {
                    vm.RemoveProvider(vm.CurrentProvider);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Connect.Client.ClientUI.Resources.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                vm.CurrentProvider = vm.Providers[0];
            }
        }

        private void ProviderList_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            var vm = this.DataContext as AdminControlViewModel;
            var control = sender as FrameworkElement;
            var menu = control.ContextMenu;
            // With no current provider, the menu items keep whatever enabled state they had when
            // the menu last opened.
            if (vm.CurrentProvider == null)
            {
                return;
            }
            // Items 1 and 2 exclude each other: item 1 is enabled only for a disabled provider and
            // item 2 only for an enabled one.
            if (vm.CurrentProvider.IsEnabled)
            {
                (menu.Items[1] as MenuItem).IsEnabled = false;
                (menu.Items[2] as MenuItem).IsEnabled = true;
            }
            else
            {
                (menu.Items[1] as MenuItem).IsEnabled = true;
                (menu.Items[2] as MenuItem).IsEnabled = false;
            }
            var activeProvider = vm.ActiveProvider;
            // Item 0 is enabled only when the current provider is enabled and its Provider
            // differs, by ==, from the active provider's Provider. When there is no active
            // provider, the enabled flag alone decides.
            if (activeProvider != null && vm.CurrentProvider.ProviderWrapper.Provider == activeProvider.ProviderWrapper.Provider)
            {
                (menu.Items[0] as MenuItem).IsEnabled = false;
            }
            else
            {
                if (vm.CurrentProvider.IsEnabled)
                {
                    (menu.Items[0] as MenuItem).IsEnabled = true;
                }
                else
                {
                    (menu.Items[0] as MenuItem).IsEnabled = false;
                }
            }
        }
    }
}
