namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    /// <summary>
    /// Configuration view definition.
    /// </summary>
    public interface IConfigurationView
    {
        /// <summary>
        /// Get the View
        /// </summary>
        System.Windows.Controls.Control Control { get; }

        /// <summary>
        /// Apply any changes to the data and call for update
        /// </summary>
        void ApplyChanges();
    }
}
