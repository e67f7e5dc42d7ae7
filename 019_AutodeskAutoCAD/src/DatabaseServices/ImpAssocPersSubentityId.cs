/*
 * Internal concrete persistent subentity ID. SubentType reads the type from the native object and
 * ignores the entity, and IsNull reports whether that type is Null.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices;

internal class ImpAssocPersSubentityId : AssocPersSubentityId
{
    public ImpAssocPersSubentityId(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    public override unsafe SubentityType SubentType(Entity entity)
    {
        SubentityType type = NativeMethods.PersSubentIdType(base.GetImpObj());
        // Holds this wrapper alive until the native read completes.
        GC.KeepAlive(this);
        return type;
    }

    public override bool IsNull
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return SubentType(null) == SubentityType.Null; }
    }
}
