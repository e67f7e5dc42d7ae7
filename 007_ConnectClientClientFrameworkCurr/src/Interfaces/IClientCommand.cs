namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// A command as the client framework hands it out: it runs on a provider object and knows
    /// whether it is the default command of its entity class.
    /// </summary>
    public interface IClientCommand : IContentExplorerCommand
    {
        bool IsDefault { get; }

        bool CanExecute(object o);

        void Execute(object o);
    }
}
