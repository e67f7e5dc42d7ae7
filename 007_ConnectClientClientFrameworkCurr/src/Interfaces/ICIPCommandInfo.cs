using System;

namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// Optional for a command that wraps another: names the type to record in the usage
    /// statistics instead of the wrapper's own.
    /// </summary>
    public interface ICIPCommandInfo
    {
        Type GetCommandType();
    }
}
