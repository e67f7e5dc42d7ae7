using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Connect.Client.ClientFramework.Core;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ClientUI.ViewModels;
using Connect.Client.ClientUI.Windows;

namespace Connect.Client.ClientUI.Services
{
    /// <summary>
    /// The Connect.Client.ClientUI service.  Provides the Client GUI Control as well as the Admin GUI Control.
    /// </summary>
    class ClientUIService : RuntimeService, IClientUI
    {
        SearchWindowWrapper _clientUI;
        AdminControl m_AdminUI;

        Dispatcher _disp;

        public ClientUIService( ServiceProperty[] properties ) : base( properties )
        {
            // Captures the dispatcher of the constructing thread, which DisplayException assumes
            // is the UI thread.
            _disp = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Gets a user control that implements a search control.
        /// </summary>
        public UserControl ClientControl
        {
            get
            {
                // The control is created lazily and re-created after Stop clears it.
                CheckStarted();

                //_clientUI is destroyed on Stop()
                if( _clientUI == null )
                {
                    _clientUI = new SearchWindowWrapper();
                }
                return _clientUI;
            }
        }

        /// <summary>
        /// Gets an user control that implements an administration control.
        /// </summary>
        public System.Windows.Controls.UserControl AdminControl
        {
            get
            {
                CheckStarted();
                // Unlike the client control, this instance is never cleared on Stop, so it is
                // reused across restarts.
                if( m_AdminUI == null )
                {
                    m_AdminUI = new AdminControl();
                }
                return m_AdminUI;
            }
        }

        /// <summary>
        /// Displays the exception.
        /// </summary>
        public bool DisplayException( Exception ex, Action exceptionHandlingCompleted )
        {
            //Put this on the GUI thread, if we're not on it
            if( !_disp.CheckAccess() )
            {
                // Invoke blocks the calling thread until the UI thread has shown and dismissed the
                // message.
                return (bool)_disp.Invoke( new Func<Exception, Action, bool>( DisplayException ), ex, exceptionHandlingCompleted );
            }
            if( _clientUI != null )
            {
                return _clientUI.DisplayException( ex, exceptionHandlingCompleted );
            }
            return LocalDisplayException( ex, exceptionHandlingCompleted );
        }

        private bool LocalDisplayException( Exception ex, Action exceptionHandlingCompleted )
        {
            //accumulate messages, because the _clientUI doesn't exist
            Exception currEx = ex;
            string message = "";

            // Walks the inner-exception chain so every nested message is shown, each separated by
            // a blank line.
            while( currEx != null )
            {
                message += currEx.Message + Environment.NewLine + Environment.NewLine;
                currEx = currEx.InnerException;
            }

            MessageBox.Show( message, "Content Explorer Error",
                                            MessageBoxButton.OK, MessageBoxImage.Error );

            if( exceptionHandlingCompleted != null )
            {
                exceptionHandlingCompleted();
            }
            return true;
        }

        /// <summary>
        /// Starts this service.
        /// </summary>
        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Stops this service.
        /// </summary>
        public override void Stop()
        {
            if( _clientUI != null  )
            {
                // Preferences are saved before the reference is dropped. A later ClientControl
                // access builds a fresh wrapper.
                _clientUI.SavePreferences();
            }
            _clientUI = null;
            base.Stop();
        }

    }
}
