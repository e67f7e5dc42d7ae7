/*
 * Renders a lineweight sample as a 64x16 image, following the same path as the linetype converter.
 * A native call returns a GDI bitmap handle, which is wrapped in a System.Drawing bitmap, made
 * transparent by its top-left pixel color, turned into a frozen WPF BitmapSource and freed. Input
 * can be a named value holding a lineweight or a raw int; anything else returns null.
 */
using System;
using System.Windows.Data;
using System.Drawing;
using System.Windows.Media.Imaging;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

using AutoCADWindows = Autodesk.AutoCAD.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// Converter to convert LineWeight to image
    /// </summary>
    public class LineWeightImageConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This default is overwritten in both accepted branches and never reaches the drawing
            // call.
            DatabaseServices.LineWeight showWeight = DatabaseServices.LineWeight.LineWeightByLwDefault;

            AutoCADWindows.Data.INamedValue lineWeight = value as AutoCADWindows.Data.INamedValue;

            if (lineWeight != null)
            {
                showWeight = (DatabaseServices.LineWeight)lineWeight.Value;
            }
            else if (value is int)
            {
                // A raw int is cast straight to the lineweight enumeration.
                showWeight = (DatabaseServices.LineWeight)(int)value;
            }
            else //value might be System.Windows.DependencyProperty.UnsetValue
            {
                return null;
            }

            IntPtr intPtr = Utils.DrawLineWeightSquare(showWeight, 0, 0, 64, 16);
            if (intPtr == IntPtr.Zero)
            {
                return null;
            }

            using (Bitmap tempBitmap = Bitmap.FromHbitmap(intPtr))
            {
                if (tempBitmap == null)
                {
                    Win32.DeleteObject(intPtr);
                    return null;
                }
                // The top-left pixel sets the background color, and all pixels of that color
                // become transparent.
                tempBitmap.MakeTransparent(tempBitmap.GetPixel(0, 0));
                System.Windows.Media.Imaging.BitmapSource bitmapSource = RibbonUtil.CreateBitmapSourceFromBitmap(tempBitmap);
                // The GDI handle is freed once the WPF source exists; the using block disposes the
                // wrapper bitmap.
                Win32.DeleteObject(intPtr);
                bitmapSource.Freeze();
                return bitmapSource;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
