using System.Windows;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// The properties of a search hit; its data context is a PropertiesViewModel.
    /// </summary>
    public partial class PropertiesCard : Window
    {
        public PropertiesCard()
        {
            InitializeComponent();
        }
    }
}
