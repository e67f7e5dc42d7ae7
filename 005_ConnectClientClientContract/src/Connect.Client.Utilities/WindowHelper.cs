using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Connect.Client.Utilities
{
    /// <summary>
    /// Changes to a WPF window's frame that WPF itself doesn't offer. Call them once the window
    /// has its handle (from Loaded or SourceInitialized on).
    /// </summary>
    public static class WindowHelper
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>Removes the window's maximize button.</summary>
        public static void DisableMaximize(Window window)
        {
            RemoveStyle(window, WS_MAXIMIZEBOX);
        }

        /// <summary>Removes the window's minimize button.</summary>
        public static void DisableMinimize(Window window)
        {
            RemoveStyle(window, WS_MINIMIZEBOX);
        }

        private static void RemoveStyle(Window window, int style)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~style);
        }
    }
}
