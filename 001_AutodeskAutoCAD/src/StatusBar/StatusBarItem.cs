using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.AutoCAD.StatusBar
{
	/// <summary>
	/// A base class for the controls used in the <see cref="StatusBar"/>.
	/// </summary>
	public abstract class StatusBarItem : DependencyObject, IDisposable
	{
		/// <summary>
		/// Identifies the <see cref="Name"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register(
			"Name",
			typeof(string),
			typeof(StatusBarItem), new UIPropertyMetadata(""));

		/// <summary>
		/// Identifies the <see cref="IsVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(
			"IsVisible",
			typeof(bool), typeof(StatusBarItem),
			new UIPropertyMetadata(true, OnIsVisibleChanged));

		/// <summary>
		/// Identifies the <see cref="IsEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register(
			"IsEnabled",
			typeof(bool), typeof(StatusBarItem),
			new UIPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="ToolTip"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Register(
			"ToolTip",
			typeof(object), typeof(StatusBarItem),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Tag"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TagProperty = DependencyProperty.Register(
			"Tag",
			typeof(object), typeof(StatusBarItem),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text",
			typeof(string), typeof(StatusBarItem),
			new UIPropertyMetadata(""));

		/// <summary>
		/// Identifies the <see cref="Image"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
			"Image",
			typeof(ImageSource), typeof(StatusBarItem),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Command"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
			"Command",
			typeof(ICommand),
			typeof(StatusBarItem),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="CommandParameter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
			"CommandParameter",
			typeof(object),
			typeof(StatusBarItem),
			new UIPropertyMetadata(null));

		/// <summary>
		/// An event that is raised when this StatusBarItem is deleted from the StatusBar.
		/// </summary>
		public event EventHandler Deleted;

		/// <summary>
		/// Executes the Deleted event callback, if present.
		/// </summary>
		internal void OnStatusBarItemDeleted()
		{
			// Copying the handler to a local first keeps a subscriber that unsubscribes on another
			// thread between the null check and the call from causing a null dereference.
			EventHandler deleted = Deleted;
			if (deleted != null)
				deleted(this, new EventArgs());

			// The host is told after managed subscribers; a zero pointer means no host-side object
			// is registered for this item, so only managed handlers run.
			IntPtr ptr = LooseWrapper.GetPointer(this);
			if (ptr != IntPtr.Zero)
				Autodesk.AutoCAD.Internal.Utils.InvokeStatusBarItemDeleted(ptr);
		}

		/// <summary>
		/// Standard constructor.
		/// </summary>
		protected StatusBarItem()
		{
		}

		/// <summary>
		/// Gets a reference to the owner StatusBar.
		/// </summary>
		internal StatusBar Owner { get; set; }

		internal bool HasImage { get; set; }

		internal bool HasToolTip { get; set; }

		/// <summary>
		/// Gets/sets the Name of this StatusBarItem.
		/// </summary>
		public string Name
		{
			set { SetValue(NameProperty, value); }
			get { return (string)GetValue(NameProperty); }
		}

		/// <summary>
		/// Safe to call from any thread: off the dispatcher thread the write is marshalled with a
		/// blocking Invoke, so the caller waits until the value is set.
		/// </summary>
		public void SetName(string name)
		{
			if (Dispatcher.CheckAccess()) Name = name;
			else Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
				new Action<string>((string val) => { this.Name = val; }), name);
		}

		/// <summary>
		/// Gets/sets the visibility of this StatusBarItem.
		/// </summary>
		public bool IsVisible
		{
			set { SetValue(IsVisibleProperty, value); }
			get { return (bool)GetValue(IsVisibleProperty); }
		}

		/// <summary>
		/// Same marshalling as SetName; changing the value also runs OnIsVisibleChanged on the
		/// dispatcher thread.
		/// </summary>
		public void SetIsVisible(bool isVisible)
		{
			if (Dispatcher.CheckAccess()) IsVisible = isVisible;
			else Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
				new Action<bool>((bool val) => { this.IsVisible = val; }), isVisible);
		}

		/// <summary>
		/// Gets/sets whether this StatusBarItem is enabled.
		/// </summary>
		public bool IsEnabled
		{
			set { SetValue(IsEnabledProperty, value); }
			get { return (bool)GetValue(IsEnabledProperty); }
		}

		public void SetIsEnabled(bool isEnabled)
		{
			if (Dispatcher.CheckAccess()) IsEnabled = isEnabled;
			else Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
				new Action<bool>((bool val) => { this.IsEnabled = val; }), isEnabled);
		}

		/// <summary>
		/// Gets/sets the tooltip object for this StatusBarItem.
		/// </summary>
		public object ToolTip
		{
			get { return GetValue(ToolTipProperty); }
			set { SetValue(ToolTipProperty, value); }
		}

		public void SetToolTip(object toolTip)
		{
			if (Dispatcher.CheckAccess()) ToolTip = toolTip;
			else Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
				new Action<object>((object val) => { this.ToolTip = val; }), toolTip);
		}

		/// <summary>
		/// Gets/sets the Tag object for this StatusBarItem.
		/// </summary>
		public object Tag
		{
			get { return GetValue(TagProperty); }
			set { SetValue(TagProperty, value); }
		}

		/// <summary>
		/// Gets/sets the contents of the StatusBarItem as a string.
		/// </summary>
		public string Text
		{
			set { SetValue(TextProperty, value); }
			get { return (string)GetValue(TextProperty); }
		}

		/// <summary>
		/// Gets/sets the contents of the StatusBarItem as a string.
		/// </summary>
		public void SetText(string text)
		{
			// Blocks the calling thread until the UI thread has applied the text.
			if (Dispatcher.CheckAccess()) Text = text;
			else Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
				new Action<string>((string val) => { this.Text = val; }), text);
		}

		/// <summary>
		/// Gets/sets the contents of the StatusBarItem as an <see cref="ImageSource"/>.
		/// </summary>
		public ImageSource Image
		{
			set { SetValue(ImageProperty, value); }
			get { return (ImageSource)GetValue(ImageProperty); }
		}

		/// <summary>
		/// Gets/sets the contents of the StatusBarItem as an <see cref="ImageSource"/>.
		/// </summary>
		public void SetImage(ImageSource image)
		{
			// The lambda captures the image parameter rather than using its val argument; both
			// hold the same reference here, so the result is the same.
			if (Dispatcher.CheckAccess()) Image = image;
			else Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
				new Action<ImageSource>((ImageSource val) => { this.Image = image; }), image);
		}

		/// <summary>
		/// Gets/sets the Command object to be executed when this StatusbarItem is clicked in the GUI.
		/// </summary>
		public ICommand Command
		{
			set { SetValue(CommandProperty, value); }
			get { return (ICommand)GetValue(CommandProperty); }
		}

		/// <summary>
		/// Gets/sets a paramter as an object to accompany the <see cref="Command"/> property.
		/// </summary>
		public object CommandParameter
		{
			set { SetValue(CommandParameterProperty, value); }
			get { return GetValue(CommandParameterProperty); }
		}

		/// <summary>
		/// This function is invoked when the <see cref="StatusBarItem"/>'s
		/// container(StatusBar) forwards the MouseDown event.
		/// <param name="sender">Mouse input from the <see cref="StatusBar"/>.</param>
		/// <param name="e">Input pattern from the mouse.</param>
		/// </summary>
		public virtual void OnMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Items with no host-side pointer do not respond to clicks at all, so nothing below
			// runs for them.
			IntPtr ptr = LooseWrapper.GetPointer(this);

			if (ptr == IntPtr.Zero)
				return;

			// Without a FrameworkElement sender the position stays at (0,0) rather than being
			// relative to an unknown element.
			Point pt = new Point();
			FrameworkElement element = sender as FrameworkElement;

			if (element != null)
				pt = e.GetPosition(element);

			// Button codes passed to the host: 0 left single click, 1 right, 2 left double click;
			// middle and other buttons stay -1 and are not forwarded.
			int button = -1;

			// The double-click test must come before the plain left test, or a ClickCount of 2
			// would be reported as 0.
			if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
				button = 2;
			else if (e.ChangedButton == MouseButton.Right)
				button = 1;
			else if (e.ChangedButton == MouseButton.Left)
				button = 0;

			if (button >= 0)
			{
				int nFlags = 0;

				// A held key is reported whether or not its toggle bit is also set.
				if (Keyboard.IsKeyDown(Key.LeftCtrl) ||
					Keyboard.IsKeyDown(Key.RightCtrl))
					nFlags |= 8;   // MK_CONTROL

				if (Keyboard.IsKeyDown(Key.LeftShift) ||
					Keyboard.IsKeyDown(Key.RightShift))
					nFlags |= 4;   // MK_SHIFT

				// The modifier bits are combined; for example Ctrl+Shift with the left button held
				// gives 8|4|1 = 13.
				if (Mouse.LeftButton == MouseButtonState.Pressed)
					nFlags |= 1;   // MK_LBUTTON

				if (Mouse.RightButton == MouseButtonState.Pressed)
					nFlags |= 2;   // MK_RBUTTON

				if (Mouse.MiddleButton == MouseButtonState.Pressed)
					nFlags |= 16;  // MK_MBUTTON

				Autodesk.AutoCAD.Internal.Utils.InvokeStatusBarItemMouseDown(ptr, button, nFlags, pt);
			}
		}

		/// <summary>
		/// The callback (when the IsVisibleProperty is changed)
		/// </summary>
		public static void OnIsVisibleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			// Static metadata callback that forwards to the instance virtual, so subclasses react
			// to visibility changes by overriding OnIsVisibleChanged(bool).
			if ((sender as StatusBarItem) != null)
				(sender as StatusBarItem).OnIsVisibleChanged((bool)e.NewValue);
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		protected virtual void OnIsVisibleChanged(bool isVisible)
		{
		}
		#endregion
	}
}
