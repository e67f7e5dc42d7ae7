/*
 * SymbolTableRecord subclass that adds a typed view of the base class's native pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbUCSTableRecord")]
public class UcsTableRecord : SymbolTableRecord
{
    internal unsafe AcDbUCSTableRecord* GetImpObj()
    {
        // Reinterprets the base pointer as AcDbUCSTableRecord* with no check.
        return (AcDbUCSTableRecord*)(void*)base.GetImpObj();
    }

    protected internal UcsTableRecord(IntPtr obj, bool autoDelete)
        : base(obj, autoDelete)
    {
    }
}
