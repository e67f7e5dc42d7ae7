/*
 * Keeps at most one PlayerWindow, reusing it across calls. Its Closed handler clears the field, so
 * the next call builds a fresh window.
 */
using System;
using System.Windows;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    public static class WelComeScreenPlayer
    {
        static PlayerWindow m_playerWnd = null;
        public static void ShowPlayerWindow(string vidName, int plaheigth, int plawidth)
        {
            if (m_playerWnd == null)
            {
                m_playerWnd = new PlayerWindow();
                m_playerWnd.Closed += playerWnd_Closed;
            }

            if (m_playerWnd != null)
            {
                // new Uri throws UriFormatException for a relative or malformed vidName before the
                // window is resized or shown.
                m_playerWnd.player.Navigate(new Uri(vidName));
                m_playerWnd.player.Height = plaheigth;
                m_playerWnd.player.Width = plawidth;
                m_playerWnd.Show();
                m_playerWnd.Activate();
            }
        }

        /// <summary>
        /// Clearing the field after close stops a later call from reusing a closed window, which
        /// WPF cannot show again.
        /// </summary>
        static void playerWnd_Closed(object sender, EventArgs e)
        {
            m_playerWnd = null;
        }
    }
}
