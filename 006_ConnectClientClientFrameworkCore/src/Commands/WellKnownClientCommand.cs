/*
 * Wraps a well-known host command as a client command, exposing the host's well-known command name
 * and cloning itself through a protected copy constructor.
 */
using System;
using Connect.Client.HostFramework.Currency;
using Connect.Client.HostFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency;
using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.ClientFramework.Core.Commands
{
    /// <summary>
    /// A client command that wraps a well-known host command.
    /// </summary>
    internal class WellKnownClientCommand : ClientCommand, System.ICloneable  
    {
        /// <summary>
        /// The host command must also implement IContentExplorerCommand, or this cast throws
        /// InvalidCastException.
        /// </summary>
        public WellKnownClientCommand(IWellKnownHostCommand wkHostCommand, bool isDefault) : base((IContentExplorerCommand)wkHostCommand, isDefault) { }
        protected WellKnownClientCommand(WellKnownClientCommand wkCommand) : base(wkCommand) { }

        public string WellKnownCommandName 
        { 
            get { return (this.WrappedCommand as IWellKnownHostCommand).WellKnownCommandName; } 
        }

        public override object Clone()
        {
            // Using the copy constructor keeps the clone's type as WellKnownClientCommand and
            // leaves the copying of state to the base ClientCommand constructor.
            return new WellKnownClientCommand(this);
        }
    }
}
