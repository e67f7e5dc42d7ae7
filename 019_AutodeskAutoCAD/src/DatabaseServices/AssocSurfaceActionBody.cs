/*
 * Base managed wrapper for the surface action bodies here. It narrows the inherited native pointer
 * to the surface action type and reports whether the action is semi-associative.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocSurfaceActionBody")]
public class AssocSurfaceActionBody : AssocParamBasedActionBody
{
    internal unsafe AcDbAssocSurfaceActionBody* GetImpObj() => (AcDbAssocSurfaceActionBody*)base.GetImpObj();
    protected internal AssocSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    /// <summary>
    /// Unlike most derived getters, this native call takes only the pointer, and no error status is
    /// checked.
    /// </summary>
    public unsafe bool IsSemiAssociative { get { bool ret_val = Module1.aaxw(GetImpObj()); GC.KeepAlive(this); return ret_val; } }
}
}
