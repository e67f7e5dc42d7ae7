/*
 * Wraps a native extruded-surface action body with two read-only getters, TaperAngle and Height,
 * each fetched from the native object on every read.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocExtrudedSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocExtrudedSurfaceActionBody")]
public class AssocExtrudedSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    internal unsafe AcDbAssocExtrudedSurfaceActionBody* GetImpObj() => (AcDbAssocExtrudedSurfaceActionBody*)base.GetImpObj();
    protected internal AssocExtrudedSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    /// <summary>
    /// GC.KeepAlive(this) after the call keeps the wrapper reachable until native code has
    /// returned, so it cannot be collected while its pointer is still in use.
    /// </summary>
    public unsafe double TaperAngle { get { double ret_val = Module1.aata(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe double Height { get { double ret_val = Module1.aasy(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
}
}
