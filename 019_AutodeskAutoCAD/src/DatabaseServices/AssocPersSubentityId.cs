using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// This is the base class for persistent sub-entity identifiers.
/// </summary>
[Wrapper("AcDbAssocPersSubentId")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocPersSubentityId>))]
public abstract class AssocPersSubentityId : RXObject
{
    private bool mbImpObjIsRCW;

    /// <summary>
    ///	Returns the type of this subentity ID.
    /// </summary>
    /// <param name="entity">The entity object for which this subentity ID is valid.</param>
    /// <returns>The subentity type enumerator. </returns>
    public abstract SubentityType SubentType(Entity entity);

    public abstract bool IsNull
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    /// <summary>
    /// The pointer is the base UnmanagedObject reinterpreted; derived wrappers cast that same
    /// pointer to their own native type.
    /// </summary>
    internal unsafe AcDbAssocPersSubentId* GetImpObj()
    {
        return (AcDbAssocPersSubentId*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Internal, so only types in this assembly can derive; autoDelete decides whether disposing
    /// the wrapper frees the native object.
    /// </summary>
    internal AssocPersSubentityId(IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
