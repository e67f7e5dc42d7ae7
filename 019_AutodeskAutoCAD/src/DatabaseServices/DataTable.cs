/*
 * Wraps a native data table as a DBObject. GetImpObj recasts the pointer stored by the base class
 * to the table type, and the constructor passes the pointer and autoDelete flag to the base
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
    [Wrapper("AcDbDataTable")]
    public class DataTable : DBObject
    {
        internal new unsafe AcDbDataTable* GetImpObj()
        {
            return (AcDbDataTable*)base.GetImpObj();
        }

        protected internal DataTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
