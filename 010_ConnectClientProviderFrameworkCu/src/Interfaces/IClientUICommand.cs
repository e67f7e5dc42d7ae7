namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    using System.ComponentModel;
    using Connect.Client.ClientFramework.Currency.Interfaces;

    /// <summary>
    /// PF specialized interface for allowing object specific commands (EntityClasses) to appear in the app's toolbar 
    /// and be affected by object selection changes in the Content Explorer's WPF UI.
    /// </summary>
    public interface IClientUICommand : IClientCommand, IContentExplorerCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets a value indicating whether the command is enabled or disabled.
        /// </summary>
        bool CommandEnabled { get; }
    }
}
