using System.Windows;
using System.Windows.Threading;

namespace Autodesk.AutoCAD.StatusBar
{
	using System.Windows.Controls;

	/// <summary>
	/// This class is a normal progress bar control adding an extra IsSleeping state. This is used
	/// in combination with timers to avoid "blinking effect".
	/// </summary>
	internal class ProgressBar : System.Windows.Controls.ProgressBar
	{
		/// <summary>
		/// True once the bar has stayed hidden for the sleep delay; what it changes is left to the
		/// style.
		/// </summary>
		public static readonly DependencyProperty IsSleepingProperty =
			DependencyProperty.Register(
				"IsSleeping",
				typeof(bool),
				typeof(ProgressBar),
				new PropertyMetadata(false));

		/// <summary>
		/// Without this override the control would take the base ProgressBar style, not the one
		/// keyed to this type.
		/// </summary>
		static ProgressBar()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ProgressBar),
				new FrameworkPropertyMetadata(typeof(ProgressBar)));
		}

		public ProgressBar()
			: base()
		{
		}

		public bool IsSleeping
		{
			get { return (bool)GetValue(IsSleepingProperty); }
			set { SetValue(IsSleepingProperty, value); }
		}
	}
}
