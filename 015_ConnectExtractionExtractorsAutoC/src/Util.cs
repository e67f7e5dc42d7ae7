/*
 * Helpers shared by the extractors: encoding bitmaps as BMP bytes, building the three-part
 * property moniker, and telling callers which AutoCAD exceptions may be ignored.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Autodesk.AutoCAD.Runtime;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    internal static class Util
    {
        #region Images

        public static byte[] ExtractBitmap(Bitmap bitmap)
        {
            using (MemoryStream m = new MemoryStream())
            {
                bitmap.Save(m, ImageFormat.Bmp);
                // ToArray copies the encoded BMP out before the stream is disposed.
                return m.ToArray();
            }
        }
        #endregion

        /// <summary>
        /// The parts are joined in the order propertyId, set, type, which differs from the
        /// parameter order. For example, ("Set","Name","Str") gives "Name!Set!Str".
        /// </summary>
        public static string BuildMonikerString(string propertySetId, string propertyId, string dataType)
        {
            string moniker = string.Empty;
            moniker += propertyId;
            moniker += "!";
            moniker += propertySetId;
            moniker += "!";
            moniker += dataType;
            return moniker;
        }

        public static bool IgnoreException(System.Exception ex)
        {
            // A null or non-AutoCAD exception fails this test and yields false.
            if (ex is Autodesk.AutoCAD.Runtime.Exception)
            {
                Autodesk.AutoCAD.Runtime.Exception acadex = ex as Autodesk.AutoCAD.Runtime.Exception;
                // Higher-level and uninformative than its derived exceptions, ignore
                if (acadex.ErrorStatus == ErrorStatus.MessageTranslationError ||
                    acadex.ErrorStatus == ErrorStatus.NotImplementedYet)
                {
                    return true;
                }
            }

            // Any other AutoCAD status is not ignorable.
            return false;
        }
    }
}
