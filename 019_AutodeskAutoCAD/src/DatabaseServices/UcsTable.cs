/*
 * Sealed SymbolTable wrapper whose internal constructor hands the unmanaged pointer and autoDelete
 * flag to the base.
 */
using System;
using System.Collections;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbUCSTable")]
public sealed class UcsTable : SymbolTable, IEnumerable
{
    internal UcsTable(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
