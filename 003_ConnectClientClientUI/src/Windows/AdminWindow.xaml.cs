using System.Windows;
using System.Windows.Controls.Primitives;

namespace Connect.Client.ClientUI.Windows
{
    /// <summary>
    /// The administration of the content sources (providers), shown modally by the provider
    /// framework (AdministerProviders): the admin control, closed by its OK button.
    /// </summary>
    internal partial class AdminWindow
    {
        internal AdminWindow()
        {
            InitializeComponent();
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Button_Click));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = e.OriginalSource as FrameworkElement;
            if (button != null && button.Name == "OkButton")
                Close();
        }
    }
}
