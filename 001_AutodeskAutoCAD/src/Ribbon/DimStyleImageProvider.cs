/*
 * Renders a dimension style preview on every request, with no caching, by calling a native
 * renderer at two and a half times the requested size. It then converts the returned GDI bitmap
 * into a transparent WPF bitmap, frees the handle, and returns null when nothing was rendered.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Autodesk.AutoCAD.Ribbon
{
    using ImageSource = System.Windows.Media.ImageSource;
    using Bitmap = System.Windows.Media.Imaging.BitmapSource;

    public class DimStyleImageProvider : GalleryNonCacheableImage
    {
        protected override ImageSource CreateImage(Autodesk.AutoCAD.DatabaseServices.ObjectId id, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            Autodesk.AutoCAD.Colors.Color acadBackgroundColor = Autodesk.AutoCAD.Colors.Color.FromRgb(backgroundColor.R, backgroundColor.G, backgroundColor.B);
            // Integer math scales each side by 5/2 and truncates: 48 becomes 240 / 2 = 120, and 49
            // becomes 245 / 2 = 122.
            IntPtr hbitmap = Autodesk.AutoCAD.Internal.Utils.GetDimStyleImage(id, (imageWidth * 5) / 2, (imageHeight * 5) / 2, acadBackgroundColor);
            if (hbitmap == System.IntPtr.Zero)
            {
                return null;
            }
            Bitmap retBitmap = RibbonUtil.GetTransparentBitmapSourceFromHBitmap(hbitmap, backgroundColor);
            // The handle is deleted only after the WPF bitmap has been built from it.
            Win32.DeleteObject(hbitmap);
            return retBitmap;
        }
    }
}
