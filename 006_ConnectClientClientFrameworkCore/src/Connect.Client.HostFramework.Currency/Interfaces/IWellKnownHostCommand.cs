namespace Connect.Client.HostFramework.Currency.Interfaces
{
    /// <summary>
    /// A host command that providers can find by a name known to both sides (such as "Open"),
    /// and promote to their default command.
    /// </summary>
    public interface IWellKnownHostCommand : IHostCommand
    {
        string WellKnownCommandName { get; }
    }
}
