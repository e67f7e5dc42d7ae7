/*
 * Sealed SymbolTable wrapper whose constructor only forwards the unmanaged pointer and autoDelete
 * flag to the base.
 */
using System;
using System.Collections;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbRegAppTable")]
[DefaultMember("Item")]
public sealed class RegAppTable : SymbolTable, IEnumerable
{
    internal RegAppTable(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
