/*
 * Wraps a native extend-surface action body and adds one read-only Distance getter, which is read
 * from native code on each access.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocExtendSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocExtendSurfaceActionBody")]
public class AssocExtendSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    /// <summary>
    /// Hides the base GetImpObj and reinterprets the same pointer as the derived native type with
    /// no check, so the wrapper must have been created around a matching native object.
    /// </summary>
    internal unsafe AcDbAssocExtendSurfaceActionBody* GetImpObj() => (AcDbAssocExtendSurfaceActionBody*)base.GetImpObj();
    protected internal AssocExtendSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe double Distance { get { double ret_val = Module1.aass(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
}
}
