/*
 * Shows one of two views: a connection-failure view (message, failure image, retry button and an
 * embedded AdminAddFailureDetailControl) or a connecting view (connecting image and label, with
 * everything else hidden). Callers give a retry function through SetRetryFunction, then call
 * SetData to show a failure or EnterConnectingMode to show progress. The Loaded handler reapplies
 * visibility from the stored retry function, exception and connecting flag. SetData hides the
 * details control at once and restores its computed visibility through a background worker, whose
 * handler UpdateControl moves back onto the dispatcher captured in the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Connect.Client.ContentServiceClient.Resources;
using System.Windows.Threading;
using Connect.Client.Utilities;
using Connect.Shared.ResourcesAndLocale;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// <b>AdminFailureControl</b> is the class for providing interfaces to handle a
    /// ManagedProvider connection failure.<br/>
    /// <br/>
    /// It displays failure message and connection exception, provides option of retry the connection,
    /// diagnose the connection issue.
    /// </summary>
    public partial class AdminFailureControl
    {
        /// <summary>
        /// Signature matches UpdateControl so that method can queue itself through
        /// Dispatcher.Invoke.
        /// </summary>
        private delegate void _UpdateControlDelegate(object obj, DoWorkEventArgs e);

        /// <summary>
        /// Dispatcher of the thread that built the control; UpdateControl uses it to get back onto
        /// that thread before touching any element.
        /// </summary>
        private Dispatcher m_dispatcher;
        /// <summary>
        /// Never null: SetData turns a null or empty message into an empty string.
        /// </summary>
        private string m_connMess = string.Empty;
        private Exception m_connEx;
        /// <summary>
        /// Function to call on retry connection.
        /// The function must return a bool value specifying success or failure.
        /// </summary>
        private Func<bool> m_retryFunc;

        /// <summary>
        /// Set by EnterConnectingMode and cleared by SetData; while it is set, the Loaded handler
        /// keeps the retry button and details control collapsed.
        /// </summary>
        private bool m_enterConnectingMode = false;
        /// <summary>
        /// Label text for the connecting view; starts as the Connecting resource and can be
        /// replaced through SetConnectingText.
        /// </summary>
        private string m_connectingText;

        /// <summary>
        /// AdminFailureControl Constructor
        /// </summary>
        public AdminFailureControl()
        {
            m_dispatcher = Dispatcher.CurrentDispatcher;
            InitializeComponent();
            m_connectingText = global::Connect.Client.ContentServiceClient.Resources.Resources.Connecting;
            Loaded += ManagedProviderConnectionFailureControl_Loaded;
        }

        private void ManagedProviderConnectionFailureControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Example: with a retry function and an exception and no connecting mode, both retry
            // and details end up visible; in connecting mode both stay collapsed.
            RetryButton.Visibility = (m_retryFunc == null) ? Visibility.Collapsed : Visibility.Visible;

            if (m_enterConnectingMode)
            {
                RetryButton.Visibility = Visibility.Collapsed;
            }

            ConnectionFailureDetailsCtrl.Visibility = (m_connEx == null || m_enterConnectingMode) ? Visibility.Collapsed : Visibility.Visible;
        }

        public void SetRetryFunction(Func<bool> retryFunc)
        {
            m_retryFunc = retryFunc;
        }

        private void UpdateControl(object sender, DoWorkEventArgs e)
        {
            // When the worker runs this away from the owning thread, it calls itself again on that
            // dispatcher with the same arguments and waits, so the visibility is only set on the
            // UI thread.
            if (!m_dispatcher.CheckAccess())
            {
                m_dispatcher.Invoke(new _UpdateControlDelegate(UpdateControl), sender, e);
                return;
            }

            // e.Argument is the boxed Visibility that SetData passed to RunWorkerAsync.
            ConnectionFailureDetailsCtrl.Visibility = (Visibility)e.Argument;
        }

        /// <summary>
        /// Set data into display messages
        /// </summary>
        /// <param name="connFailureMessage">String to be displayed.</param>
        /// <param name="connEx">Connection exception to be displayed.</param>
        public void SetData(string connFailureMessage, Exception connEx, 
            string sourceName, bool displayDiagnoseButton)
        {
            m_enterConnectingMode = false;
            m_connMess = (string.IsNullOrEmpty(connFailureMessage)) ?
                            string.Empty : connFailureMessage;
            m_connEx = connEx;

            FailureMessageTextBox.Text = m_connMess;
            RetryButton.Visibility = (string.IsNullOrEmpty(m_connMess)) ?
                            Visibility.Collapsed : Visibility.Visible;

            ConnectingImage.Visibility = Visibility.Collapsed;
            ConnectionFailureImage.Visibility = Visibility.Visible;
            ConnectionFailureLabel.Content = global::Connect.Client.ContentServiceClient.Resources.Resources.ConnectionFailure;
            TextGroupBox.Visibility = Visibility.Visible;
            RetryButton.Visibility = Visibility.Visible;
            ConnectionFailureDetailsCtrl.Visibility = (m_connEx != null) ?
                            Visibility.Visible : Visibility.Collapsed;
            ConnectionFailureDetailsCtrl.SetData(
                m_connEx,
                sourceName,
                AdminAddFailureDetailControl.SourceTypeEnum.DnsName,
                displayDiagnoseButton);

            // Keep the visibility just computed, hide the details control for now, and let the
            // worker's handler apply the kept value afterwards.
            Visibility visDetailsCtrl = ConnectionFailureDetailsCtrl.Visibility;
            ConnectionFailureDetailsCtrl.Visibility = Visibility.Hidden;

            LocaleAwareBackgroundWorker worker = new LocaleAwareBackgroundWorker();
            worker.DoWork += UpdateControl;
            worker.RunWorkerAsync(visDetailsCtrl);
        }

        /// <summary>
        /// Enter into the Connecting mode of display.
        /// ConnectingText must be set before calling this method
        /// to display the proper message
        /// </summary>
        public void EnterConnectingMode()
        {
            // The flag is set first so that a later Loaded event does not show the retry button or
            // the details again.
            m_enterConnectingMode = true;

            _EnterConnectingMode();
        }

        /// <summary>
        /// Write-only; it updates the label right away, and the stored text is reused each time the
        /// connecting view is entered.
        /// </summary>
        public string SetConnectingText
        {
            set 
            {
                m_connectingText = value;
                ConnectionFailureLabel.Content = m_connectingText;
            }
        }

        private void _EnterConnectingMode()
        {
            ConnectingImage.Visibility = Visibility.Visible;
            ConnectionFailureImage.Visibility = Visibility.Collapsed;
            ConnectionFailureLabel.Content = m_connectingText;
            TextGroupBox.Visibility = Visibility.Hidden;
            RetryButton.Visibility = Visibility.Hidden;
            ConnectionFailureDetailsCtrl.Visibility = Visibility.Hidden;
        }

        #region Private Function

        private void RetryButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (m_retryFunc != null)
                {
                    // Only the visuals change here; m_enterConnectingMode is left as it is before
                    // the retry function runs on this thread.
                    _EnterConnectingMode();
                    m_retryFunc();
                }
            }
            catch (Exception ex)
            {
                AppHelper.GlobalExceptionHandler(ex);
            }
        }
        private void DetailsLink_Click(object sender, RoutedEventArgs e)
        {
            string exMess = string.Empty;
            // Walks the exception chain from the outermost exception inward and joins the messages
            // with a blank line, so outer "A" with inner "B" gives "A", two newlines, then "B".
            for (Exception ex = m_connEx; ex != null; ex = ex.InnerException)
            {
                if (exMess.Length > 0)
                    exMess += Environment.NewLine + Environment.NewLine;
                exMess += ex.Message;
            }
            // With no exception, or only empty messages, the text falls back to the ZeroErrors
            // resource.
            if (exMess == string.Empty)
            {
                exMess = global::Connect.Client.ContentServiceClient.Resources.Resources.ZeroErrors;
            }

            MessageBox.Show(
                Window.GetWindow(this),
                exMess,
                global::Connect.Client.ContentServiceClient.Resources.Resources.ErrorDetails,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }
        #endregion Private Function
    }
}
