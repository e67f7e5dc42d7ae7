/*
 * Wraps an IClientCommand as a bindable UI command by forwarding its members and reading display
 * data through an IContentExplorerCommand cast. Each CanExecute check is recorded in
 * CommandEnabled, which raises PropertyChanged so bound UI can update its enabled state.
 */
using System.ComponentModel;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ProviderFramework
{
    public class ClientUICommand :
        IClientUICommand
    {
        #region Data

        /// <summary>
        /// The wrapped command that receives every forwarded call; it is set once by the internal
        /// constructor.
        /// </summary>
        private IClientCommand cmd;

        #endregion  // Data

        #region Constructors

        internal ClientUICommand(IClientCommand command)
        {
            cmd = command;
        }

        #endregion  // Constructors

        #region IClientUICommand methods

        #region IClientCommand methods

        /// <summary>
        /// Indicator that this command is the default command to be invoked for a particular
        /// entity type or sub class.
        /// </summary>
        public bool IsDefault { get { return cmd.IsDefault; } }
        /// <summary>
        /// The result is stored in CommandEnabled before it is returned, so each check also
        /// notifies listeners of the new enabled state.
        /// </summary>
        public bool CanExecute(object o)
        {
            CommandEnabled = cmd.CanExecute(o);
            return CommandEnabled;
        }
        public void Execute(object o)
        {
            cmd.Execute(o);
        }

        #endregion // IClientCommand methods

        #region IContentExplorerCommand methods

        /// <summary>
        /// These getters cast the wrapped command on every read, so a command that does not also
        /// implement IContentExplorerCommand throws InvalidCastException here.
        /// </summary>
        public string DisplayName { get { return ((IContentExplorerCommand)cmd).DisplayName; } }
        public string EntityClass { get { return ((IContentExplorerCommand)cmd).EntityClass; } }
        public string EntitySubClass { get { return ((IContentExplorerCommand)cmd).EntitySubClass; } }

        #endregion // IContentExplorerCommand methods

        #region INotifyPropertyChanged methods

        public event PropertyChangedEventHandler PropertyChanged;

        private bool enabled = false;
        /// <summary>
        /// The private setter raises PropertyChanged on every assignment, even when the value is
        /// unchanged, so every CanExecute call produces one notification.
        /// </summary>
        public bool CommandEnabled
        {
            get { return this.enabled; }
            private set
            {
                enabled = value;
                // With no subscribers the event field is null and the notification is skipped.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("CommandEnabled"));
                }
            }
        }

        #endregion // INotifyPropertyChanged methods


        #endregion  // IClientUICommand methods
    }
}
