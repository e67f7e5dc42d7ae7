/*
 * Wraps a native dimension dependency body by reading the base class's unmanaged pointer as that
 * native type. The constructor passes the pointer and ownership flag straight to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// Performs dimension updates on an associatively-dimensioned entity.
/// </summary>
[Wrapper("AcDbAssocDimDependencyBody")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocDimDependencyBody>))]
public class AssocDimDependencyBody : AssocDimDependencyBodyBase
{
    internal unsafe AcDbAssocDimDependencyBody* GetImpObj()
    {
        // This is only a pointer cast with no check, so it returns whatever UnmanagedObject holds,
        // including zero.
        return (AcDbAssocDimDependencyBody*)(void*)base.UnmanagedObject;
    }

    protected internal AssocDimDependencyBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
