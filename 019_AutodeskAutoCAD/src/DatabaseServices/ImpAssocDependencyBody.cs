/*
 * Internal concrete subclass for wrapping a native dependency body pointer. It passes the pointer
 * and ownership flag to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices;

internal class ImpAssocDependencyBody : AssocDependencyBody
{
    public ImpAssocDependencyBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
