using System.Xml;
using System.Windows;
using System.ComponentModel;
using System.Windows.Navigation;
using System.Windows.Controls;


namespace Autodesk.AutoCAD.WelcomeScreen
{
    public partial class PlayerWindow : Window
    {
        private bool m_bIsClosing;
        public PlayerWindow()
        {
            InitializeComponent();
            m_bIsClosing = false;
            this.Closed += this.PlayerWindow_Closed;
            this.Closing += this.PlayerWindow_Closing;
            player.Navigated += player_Navigated;
        }
        void player_Navigated(object sender, NavigationEventArgs e)
        {
            // Completes the deferred close started in PlayerWindow_Closing.
            if (m_bIsClosing)
            {
                this.Close();
            }
        }
        void PlayerWindow_Closing(object sender, CancelEventArgs e)
        {
            // Second pass: the blank navigation below has finished, so the close is allowed
            // through.
            if (m_bIsClosing)
            {
                // the closing has been cancelled and the close operation is occurring
                // fall through to the base class operation and allow the window to close
            }
            else
            {
                // the player has not finished its shutdown steps
                // begin shutdown and cancel the close window operation
                m_bIsClosing = true;
                // Navigating away before closing lets the browser stop playback; the close is
                // cancelled and retried from player_Navigated once navigation completes.
                XmlDocument oDocument = new XmlDocument();
                string vidName = ucContent.GetVidName(oDocument);
                player.Navigate(new System.Uri(vidName));
                e.Cancel = true;
            }
        }
        void PlayerWindow_Closed(object sender, System.EventArgs e)
        {
            // The WebBrowser holds a native control, so it is disposed once the window is gone.
            this.player.Dispose();
        }

        private void player_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            WebBrowser wb = sender as WebBrowser;
            // When the current page source contains "adobe", navigation is redirected to the
            // address from GetVidName.
            if (wb.Source != null && wb.Source.ToString().ToLower().Contains("adobe"))
            {
                XmlDocument oDocument = new XmlDocument();
                string vidName = ucContent.GetVidName(oDocument);
                player.Navigate(new System.Uri(vidName));
            }
        }
    }
}
