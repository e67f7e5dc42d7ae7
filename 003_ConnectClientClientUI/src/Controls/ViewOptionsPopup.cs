/*
 * A popup that closes on Escape and, when opened, shifts itself upward by the height of its
 * content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Connect.Client.ClientContract.ViewModels;
using System.Windows.Input;

namespace Connect.Client.ClientUI.Controls
{
    /// <summary>
    /// Interaction logic for ViewOptionsPopup.xaml
    /// </summary>
    public partial class ViewOptionsPopup
    {
        public ViewOptionsPopup()
        {
            InitializeComponent();
        }

        private void Popup_KeyDown(object sender, KeyEventArgs e)
        {
            //allow the Escape key to close the Popup
            switch (e.Key)
            {
                case Key.Escape:
                    this.IsOpen = false;
                    // Marking the key handled stops Escape from reaching any further handlers.
                    e.Handled = true;
                    break;
            }
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            // The content's ActualHeight is read once the popup has opened, and the popup is moved
            // up by that full height.
            VerticalOffset = -1 * this.PopupContent.ActualHeight;
        }
    }
}
