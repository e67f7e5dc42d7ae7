namespace Connect.Client.ClientUI.Windows
{
    /// <summary>
    /// The active provider's filters in a dialog (the client view model's FilterCommand).
    /// </summary>
    internal partial class FilterOptions
    {
        internal FilterOptions()
        {
            InitializeComponent();
        }
    }
}
