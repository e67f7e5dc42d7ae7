/*
 * Code-behind for the bar of status items. While visible, it answers StatusBarService.NeedItemRect
 * by finding the element that displays the given item, in the tray list for a TrayItem and the
 * main list otherwise, and reporting its screen rectangle; leaving the bar with keyboard focus
 * inside returns focus to the drawing view.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.StatusBar
{
	internal partial class StatusBarControl : UserControl
	{
		public StatusBarControl()
		{
			InitializeComponent();
			this.MouseLeave += new MouseEventHandler(StatusBarControl_MouseLeave);

			this.IsVisibleChanged += StatusBarControl_IsVisibleChanged;
		}

		#region Listening events
		private void StatusBarControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.IsVisible)
			{
				StatusBarService.NeedItemRect += StatusBarService_NeedItemRect;
			}
			else
			{
				StatusBarService.NeedItemRect -= StatusBarService_NeedItemRect;
			}
		}

		private void StatusBarService_NeedItemRect(object sender, StatusBarService.NeedItemRectEventArgs e)
		{
			// A rectangle already supplied by another subscriber is kept; a hidden or unfound
			// element leaves the request unhandled.
			if (e.Handled)
			{
				return;
			}

			FrameworkElement control = (e.Item is TrayItem) ?
				FindContainer(this.mTrayItems, e.Item) : FindContainer(this.mItems, e.Item);

			if (control != null && control.IsVisible)
			{
				Point location = control.PointToScreen(new Point(0, 0));
				Size size = new Size(control.ActualWidth, control.ActualHeight);
				e.Rect = new Rect(location, size);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Walks the visual tree breadth-first to the first element marked as items host, comparing
		/// only that panel's direct children by reference to data. The search ends there, returning
		/// null on no match or when that host is not a Panel.
		/// </summary>
		private FrameworkElement FindContainer(DependencyObject root, object data)
		{
			Queue<DependencyObject> queue = new Queue<DependencyObject>();
			queue.Enqueue(root);

			while (queue.Count > 0)
			{
				DependencyObject item = queue.Dequeue();
				if ((bool)item.GetValue(Panel.IsItemsHostProperty))
				{
					Panel items = item as Panel;
					if (items == null)
						return null;

					foreach (object obj in items.Children)
					{
						FrameworkElement control = obj as FrameworkElement;

						if (control != null && control.DataContext == data)
						{
							return control;
						}
					}
					break;
				}

				int childrenNbr = VisualTreeHelper.GetChildrenCount(item);
				for (int childIndex = 0; childIndex < childrenNbr; ++childIndex)
				{
					queue.Enqueue(VisualTreeHelper.GetChild(item, childIndex));
				}
			}
			return null;
		}

		private void StatusBarControl_MouseLeave(object sender, MouseEventArgs e)
		{
			if (this.IsKeyboardFocusWithin)
			{
				Utils.SetFocusToDwgView();
			}
		}
		#endregion
	}
}
