/*
 * Internal concrete wrapper for a native dimension dependency body base. Constructing one just
 * hands the pointer and ownership flag up to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices;

internal class ImpAssocDimDependencyBodyBase : AssocDimDependencyBodyBase
{
    public ImpAssocDimDependencyBodyBase(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
