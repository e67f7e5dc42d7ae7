/*
 * Wraps an unmanaged pointer as a sealed SymbolTable subclass that adds no members of its own.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbLinetypeTable")]
public sealed class LinetypeTable : SymbolTable, IEnumerable
{
    /// <summary>
    /// Only internal code can build one; the pointer and autoDelete flag pass unchanged to the
    /// base.
    /// </summary>
    internal LinetypeTable(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
