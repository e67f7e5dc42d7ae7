using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Connect.Client.Utilities
{
    /// <summary>
    /// The icon the system's shell shows for a kind of file, read by the file's name (only its
    /// extension matters: the file needn't exist).
    /// </summary>
    public static class IconReader
    {
        /// <summary>
        /// Icon sizes of the shell: 16, 32, 48 and 256 pixels.
        /// </summary>
        public enum IconSize
        {
            Small,
            Large,
            ExtraLarge,
            Jumbo
        }

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LARGEICON = 0x0;
        private const uint SHGFI_SMALLICON = 0x1;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint SHGFI_LINKOVERLAY = 0x8000;
        private const uint SHGFI_SYSICONINDEX = 0x4000;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const int SHIL_EXTRALARGE = 2;
        private const int SHIL_JUMBO = 4;
        private const int ILD_TRANSPARENT = 1;

        /// <summary>
        /// CharSet must match the Unicode SHGetFileInfo import. The 260 and 80 sizes are fixed by
        /// the native struct, and Marshal.SizeOf passes the struct's size as cbFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("shell32.dll", EntryPoint = "#727")]
        private static extern int SHGetImageList(int iImageList, ref Guid riid, out IntPtr ppv);

        [DllImport("comctl32.dll")]
        private static extern IntPtr ImageList_GetIcon(IntPtr himl, int i, int flags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The shell's icon for files of that name at that size, with the shortcut arrow if asked
        /// (small and large icons only); null when the shell has none (or there is no shell).
        /// </summary>
        public static BitmapSource GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            try
            {
                // Small and Large come straight from SHGetFileInfo. ExtraLarge and Jumbo are only
                // in the system image lists, so linkOverlay has no effect on them.
                IntPtr icon = size == IconSize.Small || size == IconSize.Large
                    ? GetShellIcon(name, size, linkOverlay)
                    : GetImageListIcon(name, size == IconSize.Jumbo ? SHIL_JUMBO : SHIL_EXTRALARGE);
                if (icon == IntPtr.Zero)
                    return null;
                try
                {
                    BitmapSource source = Imaging.CreateBitmapSourceFromHIcon(icon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    // Frozen, the bitmap can be handed to other threads.
                    source.Freeze();
                    return source;
                }
                finally
                {
                    // The icon handle is released on every path, including when the conversion
                    // throws.
                    DestroyIcon(icon);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the name and reported to the caller as no icon.
                ClientLog.LogException(ex, name);
                return null;
            }
        }

        private static IntPtr GetShellIcon(string name, IconSize size, bool linkOverlay)
        {
            var info = new SHFILEINFO();
            // With SHGFI_USEFILEATTRIBUTES the shell goes by the name and the given attributes, so
            // the file is never opened and needn't exist.
            uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (size == IconSize.Small ? SHGFI_SMALLICON : SHGFI_LARGEICON) | (linkOverlay ? SHGFI_LINKOVERLAY : 0);
            SHGetFileInfo(name, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
            return info.hIcon;
        }

        private static IntPtr GetImageListIcon(string name, int imageList)
        {
            var info = new SHFILEINFO();
            // Only the icon's index in the system image list is asked for here.
            SHGetFileInfo(name, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), SHGFI_SYSICONINDEX | SHGFI_USEFILEATTRIBUTES);

            Guid imageListID = new Guid("46EB5926-582E-4017-9FDF-E8998DAA0950");
            IntPtr list;
            // A failing result or a null list means no icon, and the caller then returns null.
            if (SHGetImageList(imageList, ref imageListID, out list) != 0 || list == IntPtr.Zero)
                return IntPtr.Zero;
            return ImageList_GetIcon(list, info.iIcon, ILD_TRANSPARENT);
        }
    }
}
