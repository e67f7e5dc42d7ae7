using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>Calls to the system's graphics interface.</summary>
    internal static class Win32
    {
        /// <summary>
        /// Frees a GDI object (a bitmap handle from the host). Under Mono a bitmap handle is a GDI+
        /// image (what Bitmap.GetHbitmap gives there), freed as such.
        /// </summary>
        public static bool DeleteObject(IntPtr hObject)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return GdiDeleteObject(hObject);
            }
            return GdipDisposeImage(hObject) == 0;
        }

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool GdiDeleteObject(IntPtr hObject);

        [DllImport("gdiplus.dll")]
        private static extern int GdipDisposeImage(IntPtr image);
    }
}
