/*
 * Concrete persistent subentity ID. SubentType gets its type from one native call on the base's
 * pointer, and IsNull is derived from that type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// An identifier that identifies an entity or sub-entity (face, edge, or vertex) of a body, 
/// or a default identifier.
/// </summary>
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocSimplePersSubentId>))]
[Wrapper("AcDbAssocSimplePersSubentId")]
public class AssocSimplePersSubentId : AssocPersSubentityId
{
    internal unsafe AcDbAssocSimplePersSubentId* GetImpObj()
    {
        return (AcDbAssocSimplePersSubentId*)(void*)base.UnmanagedObject;
    }

    protected internal AssocSimplePersSubentId(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    public override unsafe SubentityType SubentType(Entity entity)
    {
        // The entity argument is not passed to the native call, so the result depends only on this
        // ID's native object.
        SubentityType type = NativeMethods.PersSubentIdType(base.GetImpObj());
        // Keeps this wrapper, and so its native object, reachable until the native call has
        // returned.
        GC.KeepAlive(this);
        return type;
    }

    /// <summary>
    /// SubentType ignores its argument, so passing null is harmless. The result is true only when
    /// the native type is SubentityType.Null.
    /// </summary>
    public override bool IsNull
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return SubentType(null) == SubentityType.Null; }
    }
}
