/*
 * Draws an open arc as a 16 by 16 image and spins it while the control is visible. The constructor
 * builds the arc and installs the shared rotation; the visibility handler starts or stops the spin
 * on that rotation.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace Connect.Client.ClientUI.Controls
{
    /// <summary>
    /// A busy indicator: an open circle that turns while the control is visible (for example while
    /// a content source is being connected to).
    /// </summary>
    public class AnimatedImage : Image
    {
        /// <summary>
        /// The centre (8,8) is the middle of the 16 by 16 image, so the arc turns in place.
        /// </summary>
        private readonly RotateTransform _rotation = new RotateTransform(0, 8, 8);

        public AnimatedImage()
        {
            Width = 16;
            Height = 16;
            // Radius 7, clockwise from the top (8,1) to the left (1,8) on the large arc: three
            // quarters of a circle, leaving a gap.
            var arc = new PathGeometry(new[]
            {
                new PathFigure(new Point(8, 1), new PathSegment[] { new ArcSegment(new Point(1, 8), new Size(7, 7), 0, true, SweepDirection.Clockwise, true) }, false)
            });
            Source = new DrawingImage(new GeometryDrawing(null, new Pen(Brushes.SteelBlue, 2), arc));
            RenderTransform = _rotation;
            IsVisibleChanged += AnimatedImage_IsVisibleChanged;
        }

        private void AnimatedImage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var turn = IsVisible ? new DoubleAnimation(0, 360, TimeSpan.FromSeconds(1)) { RepeatBehavior = RepeatBehavior.Forever } : null;
            // Null removes the animation, so the angle falls back to 0 and no clock runs while
            // hidden.
            _rotation.BeginAnimation(RotateTransform.AngleProperty, turn);
        }
    }
}
