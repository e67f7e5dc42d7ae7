/*
 * Converts a GDI+ Bitmap into a frozen WPF ImageSource by way of a GDI bitmap handle. The public
 * wrapper catches any error from the conversion, returns it through the out parameter and returns
 * null instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.Windows;

using Connect.Client.ClientContract.ViewModels;

namespace Connect.Client.ClientContract.Helpers
{
    public class ImageUtil
    {
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public static ImageSource CreateImageFromBitmap(Bitmap bitmap, out Exception exception)
        {
            try
            {
                exception = null;
                return CreateBitmapSourceFromBitmap(bitmap);
            }
            catch (Exception e)
            {
                exception = e;
            }
            return null;
        }

        private static ImageSource CreateBitmapSourceFromBitmap(Bitmap bitmap)
        {
            ImageSource returnSource = null;

            // A null bitmap gives a null result with no exception.
            if (bitmap != null)
            {
                // GetHbitmap creates a GDI object owned by the caller, which DeleteObject releases
                // once the BitmapSource has been built from it.
                var ip = bitmap.GetHbitmap();
                returnSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

                DeleteObject(ip);
            }

            // Freezing makes the image read-only, so threads other than the creating one can use
            // it.
            if (returnSource != null && !returnSource.IsFrozen && returnSource.CanFreeze)
                returnSource.Freeze();

            return returnSource;
        }
    }
}
