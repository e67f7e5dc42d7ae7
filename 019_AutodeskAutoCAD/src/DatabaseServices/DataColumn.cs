/*
 * Wraps a native data column as an RXObject. GetImpObj recasts the pointer stored by the base
 * class to the column type, and the constructor passes the pointer and autoDelete flag to the base
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbDataColumn")]
    public class DataColumn : RXObject
    {
        internal new unsafe AcDbDataColumn* GetImpObj()
        {
            return (AcDbDataColumn*)base.GetImpObj();
        }

        protected internal DataColumn(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
