/*
 * SymbolTableRecord subclass open to derived types, holding no state beyond what its base
 * constructor receives.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbRegAppTableRecord")]
public class RegAppTableRecord : SymbolTableRecord
{
    protected internal RegAppTableRecord(IntPtr obj, bool autoDelete)
        : base(obj, autoDelete)
    {
    }
}
