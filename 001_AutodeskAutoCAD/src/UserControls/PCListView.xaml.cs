using System.Windows.Controls;

namespace Autodesk.AutoCAD.UserControls
{
    /// <summary>
    /// Interaction logic for PcListView.xaml
    /// </summary>
    public partial class PcListView : UserControl
    {
        public PcListView()
        {
            // Builds the child controls declared in the XAML; accessing them before this call
            // fails.
            InitializeComponent();
        }
    }
}
