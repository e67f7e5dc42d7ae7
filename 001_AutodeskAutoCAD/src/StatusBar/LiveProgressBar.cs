using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System;
using System.Windows.Media;
using System.Threading;

namespace Autodesk.AutoCAD.StatusBar
{
	/// <summary>
	/// This class is normally a wrapper of a WPF ProgressBar control. Its unique purpose is
	/// to generate a thread in which the ProgressBar will be created. This has been done to
	/// ensure that synchronous calls on the main thread of AutoCAD will be made smoothly, at
	/// least whenever it's possible.
	/// </summary>
	internal class LiveProgressBar : VisualWrapper
	{
		/// <summary>
		/// Signals that the worker thread has built its presentation source before the host visual
		/// is returned.
		/// </summary>
		private AutoResetEvent mEvent = new AutoResetEvent(false);
		private ProgressBar mProgressBar;
		private DispatcherTimer mTimer;

		public LiveProgressBar()
		{
			this.Loaded += LiveProgressBar_Loaded;
			this.SizeChanged += LiveProgressBar_SizeChanged;
		}

		/// <summary>
		/// Holds the last value so a bar created later starts with it instead of zero.
		/// </summary>
		public double InitialValue { get; set; }

		// The progress bar should be created the first time that the wrapper is loaded.
		private void LiveProgressBar_Loaded(object sender, RoutedEventArgs e)
		{
			if (this.Child == null)
			{
				this.Child = CreateProgressBarOnWorkThread();
			}
		}

		/// <summary>
		/// The bar belongs to the worker thread's dispatcher, so values must be marshalled there.
		/// Before the bar exists only InitialValue is kept.
		/// </summary>
		public void UpdateValue(double value)
		{
			if (mProgressBar != null)
			{
				mProgressBar.Dispatcher.BeginInvoke(new Action<double>((double v) =>
				{
					mProgressBar.Value = v;
				}), value);
			}

			this.InitialValue = value;
		}

		private void LiveProgressBar_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			UpdateSize();
		}

		private void UpdateSize()
		{
			// Update the size of the progress bar to match the size of the wrapper.
			if (mProgressBar != null)
			{
				mProgressBar.Dispatcher.BeginInvoke(new Action<double, double>((double w, double h) =>
				{
					mProgressBar.Width = w;
					mProgressBar.Height = h;
				}), this.ActualWidth, this.ActualHeight);
			}
		}

		/// <summary>
		/// The worker is an STA background thread so WPF can run on it and it will not keep the
		/// process alive. WaitOne blocks the UI thread until the VisualTarget exists.
		/// </summary>
		private Visual CreateProgressBarOnWorkThread()
		{
			HostVisual hostVisual = new HostVisual();

			Thread uiThread = new Thread(WorkerThread);
			uiThread.ApartmentState = ApartmentState.STA;
			uiThread.IsBackground = true;
			uiThread.Start(hostVisual);
			mEvent.WaitOne();

			return hostVisual;
		}

		/// <summary>
		/// The bar is created and stored before the event is set, so mProgressBar is there when the
		/// caller continues. Dispatcher.Run keeps this thread pumping until its dispatcher shuts
		/// down.
		/// </summary>
		private void WorkerThread(object parameter)
		{
			HostVisual hostVisual = (HostVisual)parameter;
			VisualTargetPresentationSource source = new VisualTargetPresentationSource(hostVisual);
			mProgressBar = CreateProgressBar();
			mEvent.Set();

			source.RootVisual = mProgressBar;

			// Prepare and run the message pump.
			Dispatcher.Run();
		}

		private ProgressBar CreateProgressBar()
		{
			ProgressBar progressBar = new ProgressBar();
			progressBar.Loaded += ProgressBar_Loaded;
			progressBar.BeginInit();
			progressBar.Minimum = 0;
			progressBar.Maximum = 100;
			progressBar.Value = this.InitialValue;
			progressBar.EndInit();
			return progressBar;
		}

		private void ProgressBar_Loaded(object sender, RoutedEventArgs e)
		{
			// Update the size after the measurement and arrangment is done on the main
			// UI thread.
			Dispatcher.BeginInvoke(new Action(UpdateSize), DispatcherPriority.Background);
		}

		/// <summary>
		/// Dereferences mProgressBar without a check, so this must only be called after the worker
		/// has created it.
		/// </summary>
		internal void WakeUp()
		{
			// Callback to use a normal appearance in the progress bar.
			mProgressBar.Dispatcher.BeginInvoke(new Action(() =>
			{
				mProgressBar.IsSleeping = false;
			}), DispatcherPriority.Background);
		}

		/// <summary>
		/// A restart of the 500 ms timer on every call means the bar goes to sleep only after it
		/// has stayed hidden for the full delay.
		/// </summary>
		internal void Sleep()
		{
			if (mTimer == null)
			{
				mTimer = new DispatcherTimer(DispatcherPriority.Background, mProgressBar.Dispatcher);
				mTimer.Interval = TimeSpan.FromMilliseconds(500);
				mTimer.Tick += TimerTick;
			}

			// Timer used to reduce the appearance of the progress bar when this one is not
			// used anymore (if it got disabled).
			mTimer.Stop();
			mTimer.Start();
		}

		private void TimerTick(object sender, EventArgs e)
		{
			((DispatcherTimer)sender).Stop();
			mProgressBar.IsSleeping = true;
		}
	}
}
