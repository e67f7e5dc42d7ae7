namespace Connect.Client.ProviderFramework.Currency.FrameworkInterfaces
{
    using Connect.Client.ClientFramework.Currency.Entities;

    /// <summary>
    /// Content Explorer provider application interface
    /// </summary>
    public interface IContentExplorerProviderApplication
    {
        /// <summary>
        /// Get Command Manager for this instance
        /// </summary>
        ICommandManager CommandManager { get; }

        /// <summary>
        /// Get Settings Manager for this instance
        /// </summary>
        ISettingsManager SettingsManager { get; }

        /// <summary>
        /// Record current state of provider into history.
        /// </summary>
        void RecordHistory();

        /// <summary>
        /// Set current provider as active provider and show results view.
        /// </summary>
        /// <param name="reason">
        /// Reason given for changing the manner in which results are shown 
        /// or regsitered providers are chosen.
        /// </param>
        /// <returns>
        /// Operation was successful.
        /// </returns>
        bool SetThisProviderAsActiveAndShowResults(string reason);
    }
}
