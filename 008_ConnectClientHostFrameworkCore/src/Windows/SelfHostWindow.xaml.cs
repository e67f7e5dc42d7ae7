/*
 * Hosts a supplied user control in a draggable window that can close on Escape and forward a fixed
 * help topic to the application host's help handler.
 */
using System.Windows.Input;

namespace Connect.Client.HostFramework.Core.Windows
{
    internal partial class SelfHostWindow
    {
        private readonly System.Windows.Controls.UserControl _content;
        private readonly bool _closeOnEscape;
        private readonly string _helpTopic;

        internal SelfHostWindow(System.Windows.Controls.UserControl content, bool closeOnEscape, string helpTopic)
        {
            InitializeComponent();

            _content = content;
            _closeOnEscape = closeOnEscape;
            _helpTopic = helpTopic;

            // The content is attached on Loaded rather than here, so the control is placed only
            // once the window has loaded.
            Loaded += HostWindow_Loaded;
        }

        private void HostWindow_Loaded(object sender, System.Windows.RoutedEventArgs e) => HostControl.Content = _content;

        /// <summary>
        /// Dragging starts from any left-button press that reaches the window.
        /// </summary>
        private void HostWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => DragMove();

        private void HostWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // With closeOnEscape false, every key is ignored, Escape included.
            if (!_closeOnEscape)
                return;

            switch (e.Key)
            {
                case Key.Escape:
                    Close();
                    break;
            }

            return;
        }

        private void ShowHelp(object sender, ExecutedRoutedEventArgs e)
        {
            // ShowHelpTopic is an optional delegate; if the host sets none, help requests do
            // nothing.
            if (ClientApplication.Application.Instance.Host.ShowHelpTopic != null)
                ClientApplication.Application.Instance.Host.ShowHelpTopic(_helpTopic);
        }
    }
}
