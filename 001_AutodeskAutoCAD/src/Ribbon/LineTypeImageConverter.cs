/*
 * Renders a linetype data item as a 64x16 image for ribbon lists. A native call returns a GDI
 * bitmap handle. The handle is wrapped in a System.Drawing bitmap, made transparent by its
 * top-left pixel color, converted into a frozen WPF BitmapSource and then freed. Null items, null
 * ids and a zero handle produce no image.
 */
using System;
using System.Windows.Data;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace Autodesk.AutoCAD.Ribbon
{
    public class LineTypeImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Windows.Data.IDataItem lineType = value as Windows.Data.IDataItem;

            if (lineType == null)
            {
                return null;
            }

            if (lineType.ObjectId.IsNull)
            {
                return null;
            }

            IntPtr intPtr = Internal.Utils.DrawLineTypePattern(lineType.ObjectId, 0, 0, 64, 16);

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
                // The top-left pixel is taken as the background, so every pixel of that color
                // becomes transparent.
                tempBitmap.MakeTransparent(tempBitmap.GetPixel(0, 0));
                System.Windows.Media.Imaging.BitmapSource bitmapSource = RibbonUtil.CreateBitmapSourceFromBitmap(tempBitmap);
                // The handle is released only after the WPF source has been built from the bitmap.
                Win32.DeleteObject(intPtr);
                // Freezing makes the image read-only, so it can be shared across threads.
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
