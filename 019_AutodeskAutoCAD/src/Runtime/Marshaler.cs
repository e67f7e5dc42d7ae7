/*
 * Gathers static bridges between managed and native data: copying full subentity paths, reading
 * and replacing the backing arrays of the geometry and number collections, converting result
 * buffers to and from typed values, and moving bitmaps into and out of a device-independent bitmap
 * block.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using SUBENTPATH = Autodesk.AutoCAD.DatabaseServices.FullSubentityPath;
using IntPtr = System.IntPtr;
namespace Autodesk.AutoCAD.Runtime
{
	public sealed class Marshaler 
	{
		/// <summary>
		/// The private constructor leaves only the static members usable.
		/// </summary>
		private Marshaler() {}
        public static void CopyToUnmanagedFullSubentityPath(SUBENTPATH path, IntPtr newPath)
        {
            path.CopyToUnmanagedObject(newPath);
        }
        public static SUBENTPATH CopyToManagedFullSubentityPath(IntPtr path)
        {
            return SUBENTPATH.CopyFromUnmanagedObject(path);
        }
        /// <summary>
        /// Each GetInternalArray returns the collection's live array, which may be longer than
        /// Count.
        /// </summary>
        public static Vector3d[] GetInternalArray(Vector3dCollection col)
        {
            return col.GetInternalArray();
        }

        public static Vector2d[] GetInternalArray(Vector2dCollection col)
        {
            return col.GetInternalArray();
        }

        public static Point2d[] GetInternalArray(Point2dCollection col)
        {
            return col.GetInternalArray();
        }

        public static int[] GetInternalArray(IntegerCollection col)
        {
            return col.GetInternalArray();
        }

        public static double[] GetInternalArray(DoubleCollection col)
        {
            return col.GetInternalArray();
        }

        /// <summary>
        /// Each SetInternalArray makes the collection adopt newArray with the given count.
        /// </summary>
        public static void SetInternalArray(Vector3dCollection col,
            Vector3d[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static void SetInternalArray(Vector2dCollection col,
            Vector2d[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static void SetInternalArray(Point2dCollection col,
            Point2d[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static void SetInternalArray(IntegerCollection col,
            int[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static void SetInternalArray(DoubleCollection col,
            double[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static unsafe IntPtr TypedValuesToResbuf(params TypedValue[] values)
        {
            IntPtr ans = new IntPtr(ResultBuffer.TypedValuesToResbuf(values));
            return ans;
        }

        public static unsafe TypedValue[] ResbufToTypedValues(IntPtr rb)
        {
            return ResultBuffer.ResbufToTypedValues((resbuf*)rb.ToPointer());
        }

        public static unsafe object ResbufToObject(IntPtr rb)
        {
            return ResultBuffer.ResbufToObject((resbuf*)rb.ToPointer());
        }

        /// <summary>
        /// The bitmap as a device-independent bitmap (a 40-byte header and 32-bit pixels, bottom row
        /// first) in a block of global memory that the caller frees.
        /// </summary>
        internal static unsafe IntPtr BitmapToBitmapInfo(System.Drawing.Bitmap bitmap)
        {
            // Four bytes per pixel: a 3 by 2 bitmap needs 24 pixel bytes and a 64-byte block.
            int width = bitmap.Width, height = bitmap.Height, size = width * height * 4;
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(40 + size);
            // The header is written as ten 4-byte ints filling the first 40 bytes, so pixels start
            // at int index 10.
            int* header = (int*)block.ToPointer();
            header[0] = 40;
            header[1] = width;
            // The height is stored positive, matching the bottom-row-first order the loop writes.
            header[2] = height;
            // Packs two 16-bit fields into one int: 1 in the low half and the 32-bit pixel depth
            // in the high half.
            header[3] = 1 | (32 << 16);
            header[4] = 0;
            header[5] = size;
            header[6] = header[7] = header[8] = header[9] = 0;
            // Bitmap row y is stored as row height - 1 - y; with height 2, row 0 starts at int 10
            // + width.
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    header[10 + (height - 1 - y) * width + x] = bitmap.GetPixel(x, y).ToArgb();
            return block;
        }

        /// <summary>The bitmap of a device-independent bitmap that BitmapToBitmapInfo made.</summary>
        internal static System.Drawing.Bitmap BitmapInfoToBitmap(byte[] info)
        {
            // Reads the layout BitmapToBitmapInfo writes: width at byte 4, height at byte 8 and
            // pixels from byte 40, assuming 32-bit pixels stored bottom row first.
            int width = BitConverter.ToInt32(info, 4), height = BitConverter.ToInt32(info, 8);
            var bitmap = new System.Drawing.Bitmap(width, height);
            // For width 3 and height 2, pixel (1, 0) is read at byte 40 + 4 * (1 * 3 + 1) = 56.
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(BitConverter.ToInt32(info, 40 + 4 * ((height - 1 - y) * width + x))));
            return bitmap;
        }

        /// <summary>A managed copy of the points of a native point array.</summary>
        internal static unsafe Point2d[] AcGePoint2dArrayToPoint2dArray(AcGePoint2dArray* points)
        {
            return NativeMethods.Point2dArrayValues(points);
        }
    }
}
