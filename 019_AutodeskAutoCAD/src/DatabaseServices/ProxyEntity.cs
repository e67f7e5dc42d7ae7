using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// Represents a ProxyEntity, an entity type that cannot be decoded from a file.
/// </summary>
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ProxyEntity, acdbmgd]], acdbmgd")]
[Wrapper("AcDbProxyEntity")]
public
sealed class ProxyEntity : Entity
{
    /// <summary>
    /// Returns a pointer to the unmanaged type that is wrapped by this class.
    /// </summary>
    internal unsafe AcDbProxyEntity* GetImpObj()
    {
        // The cast is valid only because this wrapper is created around an AcDbProxyEntity
        // pointer; the base class holds the pointer untyped and does no type check here.
        return (AcDbProxyEntity *)base.GetImpObj();
    }

    /// <summary>
    /// The constructor used for constructing a .NET ProxyEntity
    /// that wraps an unmanaged AcDbProxyEntity object.
    /// </summary>
    /// <param name="unmanagedObjPtr">
    ///  A pointer to the AcDbProxyEntity object that
    ///  must be wrapped.
    /// </param>
    /// <param name="autoDelete">
    /// Indicates if the unmanaged object must be deleted when the .NET object
    /// is destroyed.
    /// </param>
    internal ProxyEntity(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base (unmanagedObjPtr, autoDelete)
    {}
}
