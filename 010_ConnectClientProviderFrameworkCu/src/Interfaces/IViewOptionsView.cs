namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    /// <summary>
    /// View of the view options updates.
    /// </summary>
    public interface IViewOptionsView
    {
        /// <summary>
        /// Get the View
        /// </summary>
        System.Windows.Controls.Control Control { get; }

        /// <summary>
        /// Go to the next option view in this provider
        /// </summary>
        void NextOption();
    }
}
