namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    /// <summary>
    /// A definition of the filter view to be implemented by a provider.
    /// </summary>
    public interface IFilterView
    {
        /// <summary>
        /// Get the View
        /// </summary>
        System.Windows.Controls.Control Control { get; }

        /// <summary>
        /// Apply a change coming from the user
        /// </summary>
        /// <param name="o">
        /// The specific change.
        /// </param>
        void ApplyChanges(object o);

        /// <summary>
        /// Gets a value indicating whether this instance supports the filter reset.
        /// </summary>
        bool SupportsFilterReset { get; }

        /// <summary>
        /// Reset the filters to default state. This function should only be called if <see cref="SupportsFilterReset"/>==true.
        /// </summary>
        void ResetFilters();
    }
}
