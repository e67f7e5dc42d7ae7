namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    /// <summary>
    /// View of the status view to be filled in by a provider with any status information that it has.
    /// </summary>
    public interface IStatusView
    {
        /// <summary>
        /// Gets the view to be put in the status area.
        /// </summary>
        System.Windows.Controls.Control Control { get; }
    }
}
