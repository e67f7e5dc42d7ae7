/*
 * Gives managed code read access to a native blend-surface action body. Four getters read
 * continuity and bulge for the start and end edges straight from the native object on every
 * access, with nothing cached. The write-only BlendOption property passes a BlendOptions object's
 * native pointer to the native side.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocBlendSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocBlendSurfaceActionBody")]
public class AssocBlendSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    internal unsafe AcDbAssocBlendSurfaceActionBody* GetImpObj() => (AcDbAssocBlendSurfaceActionBody*)base.GetImpObj();
    protected internal AssocBlendSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    /// <summary>
    /// Each getter calls its own Module1 function with the cast pointer and two
    /// Module1.dummyString() arguments, and returns the value unchanged with no range check.
    /// </summary>
    public unsafe short StartEdgeContinuity { get { short ret_val = Module1.aaoh(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe short EndEdgeContinuity { get { short ret_val = Module1.aaof(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe double StartEdgeBulge { get { double ret_val = Module1.aaod(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    public unsafe double EndEdgeBulge { get { double ret_val = Module1.aaob(GetImpObj(), Module1.dummyString(), Module1.dummyString()); GC.KeepAlive(this); return ret_val; } }
    /// <summary>
    /// This property is set-only. value.GetImpObj() runs before the native call, so a null value
    /// throws NullReferenceException. Any status other than OK goes to
    /// Interop.ThrowExceptionForErrorStatus, and KeepAlive(value) holds the options wrapper until
    /// the native call has returned.
    /// </summary>
    public unsafe BlendOptions BlendOption { set { int ret_val = (int)Module1.aanw(GetImpObj(), value.GetImpObj()); if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val); GC.KeepAlive(this); GC.KeepAlive(value); } }
}
}
