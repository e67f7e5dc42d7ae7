/*
 * Wraps a native revolved-surface action body with one read-only RevolveAngle getter.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocRevolvedSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocRevolvedSurfaceActionBody")]
public class AssocRevolvedSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    internal unsafe AcDbAssocRevolvedSurfaceActionBody* GetImpObj() => (AcDbAssocRevolvedSurfaceActionBody*)base.GetImpObj();
    protected internal AssocRevolvedSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    /// <summary>
    /// Reads native state on each access and returns the double with no conversion or validation on
    /// the managed side.
    /// </summary>
    public unsafe double RevolveAngle { get { double ret_val = Module1.aaxr(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
}
}
