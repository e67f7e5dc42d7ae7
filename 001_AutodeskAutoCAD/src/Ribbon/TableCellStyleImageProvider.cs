/*
 * Renders a table cell style preview by name on every request, with no caching. The Varies
 * sentinel from CellStyleConverter yields no image, while the ByRowColumn sentinel is replaced by
 * an empty name before rendering. The native renderer draws at two and a half times the requested
 * size, and the resulting GDI bitmap is converted into a transparent WPF bitmap and freed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Autodesk.AutoCAD.Ribbon
{
    using ImageSource = System.Windows.Media.ImageSource;
    using Bitmap = System.Windows.Media.Imaging.BitmapSource;
    using Autodesk.AutoCAD.Windows.Data;

    /// <summary>
    /// TableCellStyleImageProvider is an implementation of INamedImageProvider interface
    /// The GetNamedImage method accepts a cell style name and gets the image represented by that cell style
    /// </summary>
    public class TableCellStyleImageProvider : GalleryNamedImage
    {
        protected override ImageSource CreateImage(string objectName, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            Autodesk.AutoCAD.Colors.Color acadBackgroundColor = Autodesk.AutoCAD.Colors.Color.FromRgb(backgroundColor.R, backgroundColor.G, backgroundColor.B);
            // The comparison is by string value against the converter's constant.
            if (objectName == CellStyleConverter.Varies)
            {
                return null;
            }
            if (objectName == CellStyleConverter.ByRowColumn)
            {
                // Remove(0) deletes every character from index 0 onward, so the name passed on is
                // an empty string.
                objectName = objectName.Remove(0);
            }

            // Each side is scaled by 5/2 with integer truncation, so 48 becomes 120.
            IntPtr hbitmap = Autodesk.AutoCAD.Internal.Utils.GetTableCellStyleImage(objectName, (imageWidth * 5) / 2, (imageHeight * 5) / 2, acadBackgroundColor);
            if (hbitmap == System.IntPtr.Zero)
            {
                return null;
            }
            Bitmap retBitmap = RibbonUtil.GetTransparentBitmapSourceFromHBitmap(hbitmap, backgroundColor);
            Win32.DeleteObject(hbitmap);
            return retBitmap;
        }
    }
}
