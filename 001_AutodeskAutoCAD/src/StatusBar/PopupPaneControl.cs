/*
 * Code-behind for a status bar pane with a popup: the popup's open and close events keep the bound
 * PopupPane's IsPopupOpened flag in step, and a right-click on the pane element opens the popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
namespace Autodesk.AutoCAD.StatusBar
{
	internal partial class PopupPaneControl : UserControl
	{
		public PopupPaneControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The pane's menu opened: the pane takes its items from its provider and keeps its tooltip
		/// closed until the menu closes.
		/// </summary>
		private void PART_Popup_Opened(object sender, System.EventArgs e)
		{
			PopupPane pane = ((FrameworkElement)sender).DataContext as PopupPane;
			if (pane == null)
				return;
			pane.IsPopupOpened = true;
			pane.OnPopupOpened();
		}

		private void PART_Popup_Closed(object sender, System.EventArgs e)
		{
			PopupPane pane = ((FrameworkElement)sender).DataContext as PopupPane;
			if (pane != null)
				pane.IsPopupOpened = false;
		}

		/// <summary>
		/// A right-click on a non-split PopupPane that is also a StatusBarItem first goes to its
		/// OnMouseDown. The popup then opens unless the sender is a ToggleButton, and nothing
		/// happens if no PART_Popup is in scope.
		/// </summary>
		private void OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			FrameworkElement frameworkElement = sender as FrameworkElement;
			if (frameworkElement != null)
			{
				Popup popup = frameworkElement.FindName("PART_Popup") as Popup;
				if (popup != null)
				{
					PopupPane popupPane = frameworkElement.DataContext as PopupPane;
                    if (popupPane != null && !popupPane.IsSplitPane)
					{
						StatusBarItem statusBarItem = frameworkElement.DataContext as StatusBarItem;
						if (statusBarItem != null)
						{
							statusBarItem.OnMouseDown(sender, e);
						}
					}
					if (!(frameworkElement is ToggleButton))
					{
						popup.IsOpen = true;
					}
				}
			}
		}
	}
}
