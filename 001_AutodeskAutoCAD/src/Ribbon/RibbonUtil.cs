using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Autodesk.Internal.Windows;
using Autodesk.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>Commands sent from ribbon items and palettes, and bitmaps made into WPF images.</summary>
    internal static class RibbonUtil
    {
        /// <summary>Sends a command (a menu macro when isMacro) from a ribbon item to the active document.</summary>
        public static void SendStringToExecute(string command, RibbonItem item, RibbonItemHost host, bool isMacro)
        {
            SendStringToExecute(command, false, false, true, isMacro, item, host, true, true);
        }

        /// <summary>
        /// Sends the text to the active document to run as if typed. A menu macro (isMacro) is
        /// read as the host reads macros: ^C cancels (Esc), ^M and ";" end a line, ^Z adds
        /// nothing, ^ with another letter is that control key. The item and its host say where the
        /// command came from (for the host's usage log); setFocus gives the drawing view the
        /// focus, so that the command gets the keyboard.
        /// </summary>
        public static void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand, bool isMacro, RibbonItem item, RibbonItemHost host, bool logUsage, bool setFocus)
        {
            if (string.IsNullOrEmpty(command))
            {
                return;
            }
            Util.SendStringToExecute(isMacro ? TranslateMacro(command) : command, activate, wrapUpInactiveDoc, echoCommand);
            if (setFocus)
            {
                Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            }
        }

        /// <summary>The text a menu macro types.</summary>
        internal static string TranslateMacro(string macro)
        {
            var text = new StringBuilder();
            for (int i = 0; i < macro.Length; i++)
            {
                char c = macro[i];
                if (c == '^' && i + 1 < macro.Length && char.IsLetter(macro[i + 1]))
                {
                    char key = char.ToUpperInvariant(macro[++i]);
                    if (key == 'M')
                    {
                        text.Append('\n');
                    }
                    else if (key != 'Z')
                    {
                        text.Append((char)(key - '@'));
                    }
                }
                else if (c == ';')
                {
                    text.Append('\n');
                }
                else
                {
                    text.Append(c);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The bitmap of the handle, with the colour given made transparent; null for a zero
        /// handle. The caller frees the handle.
        /// </summary>
        public static BitmapSource GetTransparentBitmapSourceFromHBitmap(IntPtr hbitmap, System.Windows.Media.Color transparentColor)
        {
            if (hbitmap == IntPtr.Zero)
            {
                return null;
            }
            using (Bitmap bitmap = Image.FromHbitmap(hbitmap))
            {
                bitmap.MakeTransparent(System.Drawing.Color.FromArgb(transparentColor.R, transparentColor.G, transparentColor.B));
                BitmapSource source = CreateBitmapSourceFromBitmap(bitmap);
                source.Freeze();
                return source;
            }
        }

        /// <summary>A WPF image of the bitmap's pixels (alpha kept), at 96 dots an inch.</summary>
        public static BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }
            var bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            using (Bitmap argb = bitmap.Clone(bounds, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                BitmapData data = argb.LockBits(bounds, ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                try
                {
                    return BitmapSource.Create(bounds.Width, bounds.Height, 96, 96, PixelFormats.Bgra32, null, data.Scan0, data.Stride * bounds.Height, data.Stride);
                }
                finally
                {
                    argb.UnlockBits(data);
                }
            }
        }
    }
}
