/*
 * Event data carrying a command as an untyped object, reassignable only from inside this assembly.
 */
namespace Connect.Client.ClientFramework.Core.Commands
{
	using System;

	public class ClientCommandEventArgs : EventArgs
	{
		#region Constructor
		public ClientCommandEventArgs(object command)
		{
			this.Command = command;
		}
		#endregion

		#region Properties
		public object Command { get; internal set; }
		#endregion
	}
}
