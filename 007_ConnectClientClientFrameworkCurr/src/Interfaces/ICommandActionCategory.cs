namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// Optional for a command: commands of one action category replace each other, so a command
    /// for a sub class hides the one of the same category registered for every sub class.
    /// </summary>
    public interface ICommandActionCategory
    {
        string ActionCategory { get; }
    }
}
