/*
 * Sealed SymbolTable wrapper, built only from internal code, that forwards the unmanaged pointer
 * and autoDelete flag to its base.
 */
using System;
using System.Collections;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbTextStyleTable")]
public sealed class TextStyleTable : SymbolTable, IEnumerable
{
    internal TextStyleTable(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
