/*
 * Wraps a native dimension style record and exposes its modified-for-recompute flag, read through
 * the native pointer obtained from the SymbolTableRecord base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.Runtime;

    [Wrapper("AcDbDimStyleTableRecord")]
    public class DimStyleTableRecord : SymbolTableRecord
    {
        /// <summary>
        /// Reinterprets the base class's native pointer as the dimension style record type, with no
        /// check.
        /// </summary>
        internal unsafe AcDbDimStyleTableRecord* GetImpObj() =>
            ((AcDbDimStyleTableRecord*) base.GetImpObj());

        protected internal DimStyleTableRecord(IntPtr obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(obj, autoDelete)
        {
        }

        public unsafe bool IsModifiedForRecompute
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A nonzero native result becomes true. KeepAlive holds the wrapper until the call
                // has returned.
                bool flag = Convert.ToBoolean(arxIsModifiedForRecompute_AcDbDimStyleTableRecordbool(this.GetImpObj()));
                GC.KeepAlive(this);
                return flag;
            }
        }
    }
}
