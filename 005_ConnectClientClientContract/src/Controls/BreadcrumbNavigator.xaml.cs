using System.Windows.Controls;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.Utilities;

namespace Connect.Client.ClientContract.Controls
{
    /// <summary>
    /// Interaction logic for BreadcrumbNavigator.xaml
    /// </summary>
    public partial class BreadcrumbNavigator : UserControl
    {
        public BreadcrumbNavigator()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A press on a crumb is the crumb's: a window that drags on a press nothing handled
        /// (SelfHostWindow) would otherwise swallow the release that browses to it.
        /// </summary>
        private void Crumb_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The bound item is stored in Tag, so the clicked text yields the same breadcrumb entry as
        /// its image.
        /// </summary>
        private void MyTextBlock_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var textBlock = sender as TextBlock;
            var breadcrumbData = textBlock.Tag as BreadcrumbData;
            SetBreadcrumb(breadcrumbData);
        }

        private void Image_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var image = sender as Image;
            var breadcrumbData = image.Tag as BreadcrumbData;
            SetBreadcrumb(breadcrumbData);
        }

        /// <summary>
        /// DataContext must be a ViewModels.BreadcrumbNavigator, or setting Current throws. The
        /// click is recorded only after Current has been set.
        /// </summary>
        private void SetBreadcrumb(BreadcrumbData breadcrumbData)
        {
            var vm = this.DataContext as ViewModels.BreadcrumbNavigator;
            vm.Current = breadcrumbData;
            CIPManager.RecordClientCommand("BreadCrumbClick");
        }
    }
}
