/*
 * Renders block previews for the gallery image cache. Each id goes to a native renderer that
 * returns a GDI bitmap handle, and the handle is converted into a WPF bitmap with the background
 * made transparent and then deleted. The single-id override returns null when nothing is rendered,
 * while the batch override adds one dictionary entry per id and stores null for any id that fails
 * to render.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Autodesk.AutoCAD.Ribbon
{
    using ImageSource = System.Windows.Media.ImageSource;
    using Bitmap = System.Windows.Media.Imaging.BitmapSource;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Runtime;
    public class BlockImageCache : GalleryImageCache
    {
        /// <summary>
        /// Renders one block at the requested size. GalleryImageCache.GetImage reaches it through
        /// Append, which caches whatever it returns.
        /// </summary>
        protected override ImageSource CreateImage(Autodesk.AutoCAD.DatabaseServices.ObjectId id, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            Autodesk.AutoCAD.Colors.Color acadBackgroundColor = Autodesk.AutoCAD.Colors.Color.FromRgb(backgroundColor.R, backgroundColor.G, backgroundColor.B);
            IntPtr hbitmap = Autodesk.AutoCAD.Internal.Utils.GetBlockImage(id, imageWidth, imageHeight, acadBackgroundColor);
            // A zero handle means no image was produced, and the caller caches that null for this
            // id.
            if (hbitmap == System.IntPtr.Zero)
            {
                return null;
            }
            Bitmap retBitmap = RibbonUtil.GetTransparentBitmapSourceFromHBitmap(hbitmap, BackgroundColor);
            // The handle is freed only after the conversion has finished reading it.
            Win32.DeleteObject(hbitmap);
            return retBitmap;
        }

        /// <summary>
        /// Batch renderer used by GalleryImageCache.RefreshDirtyImages; all ids share one
        /// background color.
        /// </summary>
        protected override void CreateImage(Dictionary<ObjectId, ImageSource> dict, ICollection<ObjectId> ids, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            Autodesk.AutoCAD.Colors.Color acadBackgroundColor = Autodesk.AutoCAD.Colors.Color.FromRgb(backgroundColor.R, backgroundColor.G, backgroundColor.B);
            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in ids)
            {
                IntPtr hbitmap = Autodesk.AutoCAD.Internal.Utils.GetBlockImage(id, imageWidth, imageHeight, acadBackgroundColor);
                Bitmap retBitmap = null;
                if (hbitmap != System.IntPtr.Zero)
                {
                    retBitmap = RibbonUtil.GetTransparentBitmapSourceFromHBitmap(hbitmap, backgroundColor);
                    Win32.DeleteObject(hbitmap);
                }
                // Add throws on a duplicate id; the ids arrive from a HashSet in
                // GalleryImageCache, so each appears once there. A failed render stores null,
                // which replaces any older cached image.
                dict.Add(id, retBitmap);
            }
        }
    }
}
