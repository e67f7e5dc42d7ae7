/*
 * Wraps a native linetype record: the public constructor makes a new native record that the
 * wrapper owns, and both string properties read and write it by name through ObjectGet and
 * ObjectSet.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A linetype: its name and its descriptions.</summary>
    [Wrapper("AcDbLinetypeTableRecord")]
    public sealed class LinetypeTableRecord : SymbolTableRecord
    {
        public LinetypeTableRecord() : base(NativeMethods.ObjectNew("AcDbLinetypeTableRecord"), true)
        {
        }

        /// <summary>
        /// Wraps a native record that already exists; autoDelete says whether this wrapper frees
        /// it.
        /// </summary>
        internal LinetypeTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public string AsciiDescription { get => ObjectGet("LinetypeTableRecord.AsciiDescription", string.Empty); set => ObjectSet("LinetypeTableRecord.AsciiDescription", value); }
        public string Comments { get => ObjectGet("LinetypeTableRecord.Comments", string.Empty); set => ObjectSet("LinetypeTableRecord.Comments", value); }
    }
}
