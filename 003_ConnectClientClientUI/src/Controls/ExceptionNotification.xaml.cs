using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Connect.Client.ClientUI.Resources;

using System.Diagnostics;
using System.Threading;

namespace Connect.Client.ClientUI.Controls
{
    /// <summary>
    /// Code-behind for the ExceptionNotification user control.
    /// </summary>
    public partial class ExceptionNotification : UserControl
    {
        private System.Exception m_Ex;
        private System.Action m_retryHandler;
        private System.Action m_messageClosingHandler;
        private System.Func<Boolean> m_retryDoneHandler;
        private int exceptionCount=0;
        
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ExceptionNotification()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shows the given exception in the control.
        /// </summary>
        /// <param name="ex">Exception to diaplay</param>
        /// <param name="messageClosingHandler">Event handler to run when the message is closing.</param>
        /// <param name="retryHandler">Action to perform when the user clicks on "Retry" button.</param>
        /// <param name="retryDoneHandler">Function that tells whether the retried work has finished.</param>
        public void ShowException(System.Exception ex, System.Action messageClosingHandler, System.Action retryHandler, System.Func<bool> retryDoneHandler)
        {
            if (ex == null)
            {
                throw new System.ArgumentNullException("ex");
            }

            if (messageClosingHandler == null)
            {
                throw new System.ArgumentNullException("messageClosingHandler");
            }

            m_Ex = ex;
            m_retryHandler = retryHandler;
            m_retryDoneHandler = retryDoneHandler;

            if (m_retryHandler != null && retryDoneHandler==null)
            {
                throw new System.ArgumentNullException("retryDoneHandler");
            }
            // Counts shown exceptions not yet retried. Each call raises it and each retry lowers
            // it, and the retry timer only closes the panel while it is zero.
            Interlocked.Increment(ref exceptionCount);
            m_messageClosingHandler = messageClosingHandler;

            // ShowException may be called from any thread, but the button must be set on the
            // control's dispatcher thread.
            if (this.Dispatcher.CheckAccess())
            {
                ConfigureUI();
            }
            else
            {
                this.Dispatcher.BeginInvoke(new System.Action(this.ConfigureUI));
            }
        }
        /// <summary>
        /// Private UI configure method to show/hide the buttons depending on exception retryability.
        /// </summary>
        private void ConfigureUI()
        {
            this.RetryButton.Visibility = m_retryHandler == null ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Private method to handle the Selection changed event of the list box in the UI.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list items act as buttons. Clearing the selection afterwards lets the same item
            // react to its next click.
            ListBoxItem item = (sender as ListBox).SelectedItem as ListBoxItem;
            if (item == null)
            {
                return;
            }
            switch (item.Name)
            {
                case "RetryButton":
                    RetryButton_Click();
                    break;

                case "ViewDetailsButton":
                    ViewDetailsButton_Click();
                    break;
                default:
                    break;
            }
            (sender as ListBox).SelectedItem = null;
        }
        /// <summary>
        /// Private method to handle the click event for the "View Details" button.
        /// </summary>
        private void ViewDetailsButton_Click()
        {
            System.Exception err = m_Ex;
            string message = string.Empty;
            while (err != null)
            {
                // The outermost message comes first, and each is followed by a blank line.
                message += err.Message + Environment.NewLine + Environment.NewLine;
                err = err.InnerException;
            }
            MessageBox.Show(message, Connect.Client.ClientUI.Resources.Resources.ExceptionControlViewDetailsDialogTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }
        /// <summary>
        /// Private method to handle the click event for the "Retry" button.
        /// </summary>
        private void RetryButton_Click()
        {
            if (m_retryHandler != null)
            {
                try
                {
                    // Lowered before the handler runs, so an exception the handler shows again is
                    // counted afterwards. For example, 1 becomes 0 on retry, a failing handler
                    // shows a new error and it becomes 1 again, and the next tick keeps the panel
                    // open.
                    Interlocked.Decrement(ref exceptionCount);
                    m_retryHandler();
                    // Polls once per second until the retried work reports done. Each retry
                    // creates its own timer.
                    DispatcherTimer tm = new DispatcherTimer();
                    tm.Interval = new TimeSpan(0, 0, 1);
                    tm.Tick += new EventHandler(tm_Tick);
                    tm.Start();
                    // Disabled so a second retry cannot start another timer while this one polls.
                    this.RetryButton.IsEnabled = false;
                }
                catch (System.Exception exp)
                {
                    // A failing retry handler is traced and its exception stays counted. No timer
                    // starts and Retry stays enabled.
                    Interlocked.Increment(ref exceptionCount);
                    Trace.WriteLine(exp.Message);
                }
            }
        }

        /// <summary>
        /// Private method to handle the tick event for the "Dispatcher Timer"; once the retried work is done
        /// it closes the notification.
        /// </summary>
        private void tm_Tick(object sender, EventArgs e)
        {
            // A nonzero count means a new exception arrived during the retry. The timer stops and
            // the panel stays open with Retry enabled.
            if (exceptionCount == 0)
            {
                // Not null here, because ShowException rejects a retry handler without a done
                // handler.
                Boolean check = m_retryDoneHandler();
                if (check)
                {
                    DispatcherTimer dtm = sender as DispatcherTimer;
                    if (dtm != null)
                    {
                        dtm.Stop();
                    }
                    this.CloseNotification();
                    this.RetryButton.IsEnabled = true;
                }
            }
            else
            {
                DispatcherTimer dtm = sender as DispatcherTimer;
                if (dtm != null)
                {
                    dtm.Stop();
                }
                this.RetryButton.IsEnabled = true;
            }
        }
        /// <summary>
        /// Private method to inform the calling object that this control is closing.
        /// </summary>
        private void CloseNotification()
        {
            this.RetryButton.IsEnabled = true;
            if (m_messageClosingHandler != null)
            {
                m_messageClosingHandler();
            }
        }



    }
}
