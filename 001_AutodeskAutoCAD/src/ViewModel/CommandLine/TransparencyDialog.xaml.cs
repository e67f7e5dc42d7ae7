using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
	public partial class TransparencyDialog : Window
	{
        private bool mInPreview = false;
        /// <summary>
        /// Fires when the general opacity changes
        /// </summary>
        public event EventHandler GeneralOpacityChanged;
        /// <summary>
        /// Fires when the preview starts
        /// </summary>
        public event EventHandler PreviewStart;
        /// <summary>
        /// Fires when the preview ends
        /// </summary>
        public event EventHandler PreviewEnd;

		public TransparencyDialog(double generalOpacity, double rolloverOpacity)
		{
            InitializeComponent();

            // Incoming values are 0-1 fractions; CoerceOpacity clamps them to the slider range and
            // scales by 100, e.g. 0.35 gives 35.
            mSliderGeneral.Value = CoerceOpacity(mSliderGeneral, generalOpacity);
            mSliderRollover.Value = CoerceOpacity(mSliderRollover, rolloverOpacity);
		}

        private double CoerceOpacity(Slider slider, double opacity)
        {
            // Clamping happens on the scaled value, e.g. 1.4 scales to 140, above Maximum 100, so
            // opacity becomes 1.0.
            if ((opacity * 100) > slider.Maximum)
            {
                opacity = (slider.Maximum / 100);
            }
            if ((opacity * 100) < slider.Minimum)
            {
                opacity = (slider.Minimum / 100);
            }

            // Snapping to ticks of 1 then rounds the slider to whole percents, so a fraction like
            // 0.355 does not survive a round trip exactly.
            return (opacity * 100); // Because this is an int slider, value is 0-100, where the property is in range as double
        }

        private void OnGeneralOpacityChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // ValueChanged can fire during InitializeComponent before mSliderRollover exists, so
            // the guard skips that call.
            if (mSliderRollover == null)
            {
                return;
            }
            // Keeps rollover opacity at least the general opacity, e.g. raising general to 60
            // while rollover is 40 moves rollover to 60.
            if (mSliderGeneral.Value > mSliderRollover.Value)
            {
                mSliderRollover.Value = mSliderGeneral.Value;
            }
            if (GeneralOpacityChanged != null)
            {
                GeneralOpacityChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Pushes rollover back up if the user drags it below general, so it never stays lower.
        /// </summary>
        private void OnRolloverOpacityChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (mSliderGeneral.Value > mSliderRollover.Value)
            {
                mSliderRollover.Value = mSliderGeneral.Value;
            }
        }

        // We want to wait for the click/release, but also for a mouse leave
        private void OnPreviewClicked(object sender, RoutedEventArgs e)
        {
            mInPreview = true;
            if (PreviewStart != null)
            {
                PreviewStart(this, new EventArgs());
            }
        }

        /// <summary>
        /// Guarded by mInPreview so PreviewEnd fires only once when OnMouseMove has already ended
        /// the preview.
        /// </summary>
        private void OnPreviewReleased(object sender, MouseEventArgs e)
        {
            if (!mInPreview)
            {
                return;
            }
            mInPreview = false;
            if (PreviewEnd != null)
            {
                PreviewEnd(this, new EventArgs());
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Only check mouse movement when mouse is down
            if (!mInPreview)
            {
                return;
            }

            // Check if too close to the window frame
            Point point = e.GetPosition(mButtonPreview);
            // Bounds in the button's own coordinates; leaving them while the button is held ends
            // the preview just as releasing does.
            Rect rect = new Rect(0, 0, mButtonPreview.ActualWidth, mButtonPreview.ActualHeight);

            if (rect.Contains(point))
            {
                return;
            }

            // Turn off preview
            mInPreview = false;
            if (PreviewEnd != null)
            {
                PreviewEnd(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handle the OK click - apply the settings
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Get the general opacity the user has set (0-1)
        /// </summary>
        public double GeneralOpacity
        {
            // Slider works in 0-100 whole percents; dividing by 100 gives the 0-1 fraction, e.g.
            // 35 becomes 0.35.
            get { return mSliderGeneral.Value / 100; }
        }

        /// <summary>
        /// Get the rollover opacity the user has set (0-1)
        /// </summary>
        public double RolloverOpacity
        {
            get { return mSliderRollover.Value / 100; }
        }

    }
}
