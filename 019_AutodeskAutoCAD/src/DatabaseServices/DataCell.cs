/*
 * Wraps a native data cell as a managed RXObject. It also lets code in this assembly get a wrapper
 * around the result of NativeMethods.ObjectCopy for a cell that a native slot points to.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbDataCell")]
    public sealed class DataCell : RXObject
    {
        internal new unsafe AcDbDataCell* GetImpObj()
        {
            return (AcDbDataCell*)base.GetImpObj();
        }

        internal DataCell(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>A copy of the cell whose pointer a native cell slot holds.</summary>
        internal static unsafe DataCell CopyFromUnmanagedObject(IntPtr slot)
        {
            // The slot holds a pointer rather than the cell, so it is dereferenced once as void**
            // before the call. The returned pointer is wrapped with autoDelete set to true.
            return new DataCell(NativeMethods.ObjectCopy(*(void**)slot.ToPointer()), true);
        }
    }
}
