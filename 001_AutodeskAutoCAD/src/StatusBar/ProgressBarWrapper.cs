using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Autodesk.AutoCAD.StatusBar
{
	/// <summary>
	/// This class is a wrapper of a progress bar control. It decides to use the normal WPF
	/// progress bar control or a version of this control generated on a separate thread.
	/// This class encapsulates the complexity to manage the common set of public properties
	/// which are accessible from the outside.
	/// </summary>
	internal class ProgressBarWrapper : ContentControl
	{
		public static readonly DependencyProperty MinimumProperty =
			DependencyProperty.Register(
				"Minimum",
				typeof(double),
				typeof(ProgressBarWrapper),
				new PropertyMetadata(0.0));

		public static readonly DependencyProperty MaximumProperty =
			DependencyProperty.Register(
				"Maximum",
				typeof(double),
				typeof(ProgressBarWrapper),
				new PropertyMetadata(100.0));

		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register(
				"Value",
				typeof(double),
				typeof(ProgressBarWrapper),
				new PropertyMetadata(0.0, OnValueChanged));

		/// <summary>
		/// Shared by all instances and set true on first use, so every wrapper uses the threaded
		/// bar.
		/// </summary>
		private static bool? mMultithreading = null;

		private ProgressBar mProgressBar;
		private LiveProgressBar mLiveProgressBar;

		public double Minimum
		{
			get { return (double)GetValue(MinimumProperty); }
			set { SetValue(MinimumProperty, value); }
		}

		public double Maximum
		{
			get { return (double)GetValue(MaximumProperty); }
			set { SetValue(MaximumProperty, value); }
		}

		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		private static void OnValueChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			((ProgressBarWrapper)sender).OnValueChanged((double)e.NewValue);
		}

		public ProgressBarWrapper()
		{
			if (!mMultithreading.HasValue)
			{
				mMultithreading = true;
			}

			if (mMultithreading == true && mMultithreading.HasValue)
			{
				Content = mLiveProgressBar = new LiveProgressBar();
			}
			else
			{
				Content = mProgressBar = new ProgressBar();
			}

			this.IsVisibleChanged += ProgressBarWrapper_IsVisibleChanged;
		}

		private void ProgressBarWrapper_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (mLiveProgressBar != null)
			{
				if ((bool)e.NewValue)
				{
					mLiveProgressBar.WakeUp();
				}
				else
				{
					mLiveProgressBar.Sleep();
				}
			}
		}

		/// <summary>
		/// Converts to a 0..100 percentage, since both inner bars run from 0 to 100. A negative
		/// value v becomes Maximum - v; for example Maximum 200 with -50 gives 250. With Minimum 0,
		/// Maximum 200 and value 50 the result is 25. Equal bounds divide by 1 to avoid dividing by
		/// zero.
		/// </summary>
		private void OnValueChanged(double value)
		{
			if (value < 0)
			{
				value = this.Maximum - value;
			}
			value = (value * 100) / ((this.Maximum == this.Minimum) ? 1 : (this.Maximum - this.Minimum));

			if (mProgressBar != null)
			{
				mProgressBar.Value = value;
			}

			if (mLiveProgressBar != null)
			{
				mLiveProgressBar.UpdateValue(value);
			}
		}
	}
}
