/*
 * Wraps a native single-edge persistent subentity ID. SubentType asks the native side for the type
 * through the base pointer, and IsNull compares that type with Null.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// The ID for a single edge of a face of a solid.
/// </summary>
[Wrapper("AcDbAssocSingleEdgePersSubentId")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocSingleEdgePersSubentId>))]
public class AssocSingleEdgePersSubentId : AssocPersSubentityId
{
    internal unsafe AcDbAssocSingleEdgePersSubentId* GetImpObj()
    {
        return (AcDbAssocSingleEdgePersSubentId*)(void*)base.UnmanagedObject;
    }

    protected internal AssocSingleEdgePersSubentId(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    public override unsafe SubentityType SubentType(Entity entity)
    {
        // This uses the base class's GetImpObj rather than this class's typed one, and the entity
        // parameter plays no part.
        SubentityType type = NativeMethods.PersSubentIdType(base.GetImpObj());
        // The wrapper must stay alive until the native read finishes.
        GC.KeepAlive(this);
        return type;
    }

    /// <summary>
    /// SubentType never reads its argument, so the null entity is fine here.
    /// </summary>
    public override bool IsNull
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return SubentType(null) == SubentityType.Null; }
    }
}
