/*
 * Wraps a native text style record, created natively by the public constructor. Its font file name
 * and big font file name are read and written through the generic property accessors, and each
 * reads as an empty string when no value has been set.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A text style: its name and its font files.</summary>
    [Wrapper("AcDbTextStyleTableRecord")]
    public sealed class TextStyleTableRecord : SymbolTableRecord
    {
        public TextStyleTableRecord() : base(NativeMethods.ObjectNew("AcDbTextStyleTableRecord"), true)
        {
        }

        internal TextStyleTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public string FileName { get => ObjectGet("TextStyleTableRecord.FileName", string.Empty); set => ObjectSet("TextStyleTableRecord.FileName", value); }
        public string BigFontFileName { get => ObjectGet("TextStyleTableRecord.BigFontFileName", string.Empty); set => ObjectSet("TextStyleTableRecord.BigFontFileName", value); }
    }
}
