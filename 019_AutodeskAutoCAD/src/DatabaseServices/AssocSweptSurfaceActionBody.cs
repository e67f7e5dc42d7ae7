/*
 * Wraps a native swept-surface action body with three read-only getters: ScaleFactor, AlignAngle
 * and TwistAngle. Each passes the cast pointer and two Module1.dummyString() arguments to its own
 * Module1 function.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocSweptSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocSweptSurfaceActionBody")]
public class AssocSweptSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    /// <summary>
    /// Hides the base GetImpObj and reinterprets the same pointer as the swept-surface native type
    /// without a check, so the wrapper must have been created around that type.
    /// </summary>
    internal unsafe AcDbAssocSweptSurfaceActionBody* GetImpObj() => (AcDbAssocSweptSurfaceActionBody*)base.GetImpObj();
    protected internal AssocSweptSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe double ScaleFactor { get { double ret_val = Module1.aayj(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe double AlignAngle { get { double ret_val = Module1.aayh(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe double TwistAngle { get { double ret_val = Module1.aayf(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
}
}
