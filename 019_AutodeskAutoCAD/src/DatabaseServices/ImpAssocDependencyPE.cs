/*
 * Internal concrete form of the dependency protocol extension wrapper. It only forwards its
 * constructor arguments to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices;

internal class ImpAssocDependencyPE : AssocDependencyPE
{
    public ImpAssocDependencyPE(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
