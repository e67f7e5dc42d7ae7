/*
 * Wraps a native patch-surface action body, exposing Continuity as an int and Bulge as a double.
 * Both are fetched from native code on every read, with no caching or range check.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocPatchSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocPatchSurfaceActionBody")]
public class AssocPatchSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    internal unsafe AcDbAssocPatchSurfaceActionBody* GetImpObj() => (AcDbAssocPatchSurfaceActionBody*)base.GetImpObj();
    protected internal AssocPatchSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    /// <summary>
    /// Continuity is an int here, while the blend body's edge continuity getters return short.
    /// </summary>
    public unsafe int Continuity { get { int ret_val = Module1.aawi(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe double Bulge { get { double ret_val = Module1.aawg(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
}
}
