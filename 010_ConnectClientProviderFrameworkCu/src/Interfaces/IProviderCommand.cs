namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    using Connect.Client.ClientFramework.Currency.Interfaces;

    /// <summary>
    /// PF specialized interface for allowing provider specific commands (PropertyClasses) to appear in the app's toolbar 
    /// and be affected by object selection changes in the Content Explorer's WPF UI.
    /// </summary>
    public interface IProviderCommand : IContentExplorerCommand
    {
        /// <summary>
        /// Perform this command.
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        /// <param name="o">the object to operate upon</param>
        void Execute(object o);

        /// <summary>
        /// Determines if a the command can be executed
        /// </summary>
        /// <param name="o">the object to operate upon</param>
        /// <returns><c>true</c> if the command can execute, <c>false</c> otherwise.</returns>
        bool CanExecute(object o);
    }
}
