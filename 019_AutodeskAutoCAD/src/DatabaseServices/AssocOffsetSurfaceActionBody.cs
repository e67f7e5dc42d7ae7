/*
 * Wraps a native offset-surface action body with a read-only Distance. Unlike the path-based
 * bodies here, it derives directly from AssocSurfaceActionBody.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocOffsetSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocOffsetSurfaceActionBody")]
public class AssocOffsetSurfaceActionBody : AssocSurfaceActionBody
{
    internal unsafe AcDbAssocOffsetSurfaceActionBody* GetImpObj() => (AcDbAssocOffsetSurfaceActionBody*)base.GetImpObj();
    /// <summary>
    /// autoDelete is handed on unchanged, so the base wrapper decides what becomes of the native
    /// object.
    /// </summary>
    protected internal AssocOffsetSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe double Distance { get { double ret_val = Module1.aavx(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
}
}
