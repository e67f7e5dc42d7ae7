/*
 * Defines a checkable status bar item that also carries an image for its checked state. Its mouse
 * handling is sealed off, and every IsChecked change is routed to a virtual hook for subclasses.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.AutoCAD.StatusBar
{
	public class MenuItem : StatusBarItem
	{
		public static readonly DependencyProperty IsCheckedProperty =
			DependencyProperty.Register("IsChecked", typeof(bool), typeof(MenuItem),
			 new PropertyMetadata(false, OnIsCheckedChanged));

		public static readonly DependencyProperty CheckedImageProperty = DependencyProperty.Register(
			"CheckedImage",
			typeof(ImageSource), typeof(StatusBarItem),
			new UIPropertyMetadata(null));

		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		public ImageSource CheckedImage
		{
			get { return (ImageSource)GetValue(CheckedImageProperty); }
			set { SetValue(CheckedImageProperty, value); }
		}

		/// <summary>
		/// This sealed empty override stops the base OnMouseDown from forwarding clicks to the
		/// native status bar item, for this type and every subclass.
		/// </summary>
		public sealed override void OnMouseDown(object sender, MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// The static metadata callback forwards to the instance hook and ignores any sender that
		/// is not a MenuItem.
		/// </summary>
		private static void OnIsCheckedChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			MenuItem item = sender as MenuItem;
			if (item == null)
			{
				return;
			}
			item.OnIsCheckedChanged();
		}

		protected virtual void OnIsCheckedChanged()
		{
		}
	}
}
