/*
 * WPF user control whose only behaviour is loading its XAML-defined layout on construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace Connect.Client.ClientUI.Controls
{
    /// <summary>
    /// Interaction logic for SearchNavigator.xaml
    /// </summary>
    public partial class SearchNavigator : UserControl
    {
        public SearchNavigator()
        {
            // Builds the child elements declared in XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
