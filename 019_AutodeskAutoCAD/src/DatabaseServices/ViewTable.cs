/*
 * Sealed SymbolTable wrapper that does not itself list IEnumerable; its constructor only forwards
 * to the base.
 */
using System;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbViewTable")]
public sealed class ViewTable : SymbolTable
{
    internal ViewTable(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
