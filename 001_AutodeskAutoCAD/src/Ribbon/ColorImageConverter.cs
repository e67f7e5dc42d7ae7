/*
 * Turns an AutoCAD color into a 16-by-16 WPF bitmap for ribbon bindings, and provides static
 * helpers that map colors between AutoCAD and WPF. Convert hands any AutoCAD color to
 * DrawColorBox. For a "none" color DrawColorBox draws a black diagonal; for any other color it
 * draws a square filled with the color from ConvertColor. It then renders the drawing into a new
 * bitmap. Converting an image back to a color is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using System.Windows.Media;
using System.Windows;

using AutoCADWindows = Autodesk.AutoCAD.Windows;
using AcCo = Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.Ribbon
{
    using Colors = System.Windows.Media.Colors;
    /// <summary>
    /// Converter to convert Color to image
    /// </summary>
    public class ColorImageConverter : IValueConverter
    {
        /// <summary>
        /// Returns null for null input or for anything that is not an AutoCAD color, so the binding
        /// shows no image instead of throwing.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            AcCo.Color acadColor = value as AcCo.Color;
            if (acadColor == null)
	        {
                return null;
	        }

            return DrawColorBox(acadColor);
        }

        /// <summary>
        /// Draws into a DrawingVisual and renders it into a new bitmap on each call; nothing is
        /// cached, so every conversion allocates a fresh image.
        /// </summary>
        private RenderTargetBitmap DrawColorBox(AcCo.Color color)
        {
            DrawingVisual dwgVisual = new DrawingVisual();
            DrawingContext dwgContext = dwgVisual.RenderOpen();

            // The box matches the 16x16 bitmap created below; if only one size changes, the
            // drawing is cropped or leaves blank pixels.
            Rect box = new Rect(0, 0, 16, 16);

            // A "none" color gets only a diagonal from bottom-left to top-right on a transparent
            // background, with no fill.
            if (color.IsNone)
            {
                SolidColorBrush brush1 = new SolidColorBrush(Colors.Black);
                Pen p1 = new Pen(brush1, 1);
                dwgContext.DrawLine(p1, box.BottomLeft, box.TopRight);
            }
            else
            {
                SolidColorBrush brush = new SolidColorBrush(ColorImageConverter.ConvertColor(color));
                dwgContext.DrawRectangle(brush, null, box);
            }
            // The context must be closed before rendering, because content drawn into an open
            // context is not yet committed to the visual.
            dwgContext.Close();

            // At 96 DPI one unit equals one pixel, so the 16-unit box fills the 16-pixel bitmap
            // exactly. Pbgra32 keeps alpha, so undrawn pixels stay transparent.
            RenderTargetBitmap bmp = new RenderTargetBitmap(16, 16, 96, 96, PixelFormats.Pbgra32);
            bmp.Render(dwgVisual);

            return bmp;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks the color method in order. True colors keep their RGB components, index colors
        /// use the RGB of their ColorValue, and none, by-block and by-layer all become white. Any
        /// other method keeps the white default.
        /// </summary>
        internal static Color ConvertColor(AcCo.Color acadColor)
        {
            Color wpfColor = Colors.White;
            if (acadColor.IsByColor)
            {
                wpfColor = Color.FromRgb(acadColor.Red, acadColor.Green, acadColor.Blue);
            }
            else if (acadColor.IsNone)
            {
                wpfColor = Color.FromRgb(255, 255, 255);
            }
            else if (acadColor.IsByBlock)
            {
                wpfColor = Color.FromRgb(255, 255, 255);
            }
            else if (acadColor.IsByLayer)
            {
                wpfColor = Color.FromRgb(255, 255, 255);
            }
            else if (acadColor.IsByAci)
            {
                var acadColorValue = acadColor.ColorValue;
                wpfColor = Color.FromRgb(acadColorValue.R, acadColorValue.G, acadColorValue.B);
            }
            return wpfColor;
        }

        /// <summary>
        /// Always builds a true-color AutoCAD color from the three channels; the WPF alpha channel
        /// is dropped.
        /// </summary>
        internal static AcCo.Color ConvertColor(Color wpfColor)
        {
            AcCo.Color acadColor = AcCo.Color.FromRgb(wpfColor.R, wpfColor.G, wpfColor.B);
            return acadColor;
        }
    }
}
