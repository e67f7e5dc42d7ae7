/*
 * Sets the owner, title and text in the constructor; the text is the message, followed by the
 * details only when they are not null.
 */
using System.Windows;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// A message box whose text can be selected and copied.
    /// </summary>
    public partial class MessageBoxCustom : Window
    {
        public enum ImageTypeEnum
        {
            Info
        }

        public MessageBoxCustom(Window owner, string title, string message, ImageTypeEnum imageType, object detailsButton, object detailsText)
        {
            InitializeComponent();
            Owner = owner;
            Title = title;
            MessageText.Text = message;
            // Two newlines leave one blank line, so "Failed" with details "Timeout" shows Failed,
            // a blank line, then Timeout.
            if (detailsText != null)
                MessageText.Text += System.Environment.NewLine + System.Environment.NewLine + detailsText;
        }
    }
}
