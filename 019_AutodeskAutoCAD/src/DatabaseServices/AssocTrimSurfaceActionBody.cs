/*
 * Wraps a native trim-surface action body. MakeTrimPermanent and Untrim run native operations and
 * pass any status other than OK to Interop.ThrowExceptionForErrorStatus, and TrimmedArea reads a
 * double from native code.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocTrimSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocTrimSurfaceActionBody")]
public class AssocTrimSurfaceActionBody : AssocPathBasedSurfaceActionBody
{
    internal unsafe AcDbAssocTrimSurfaceActionBody* GetImpObj() => (AcDbAssocTrimSurfaceActionBody*)base.GetImpObj();
    protected internal AssocTrimSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe void MakeTrimPermanent()
    {
        int ret_val = (int)Module1.aays(GetImpObj());
        if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
        GC.KeepAlive(this);
    }
    public unsafe void Untrim()
    {
        int ret_val = (int)Module1.aayr(GetImpObj());
        if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Takes only the pointer, unlike the dummyString-passing getters on the other bodies, and no
    /// error status is checked.
    /// </summary>
    public unsafe double TrimmedArea { get { double ret_val = Module1.aayq(GetImpObj()); GC.KeepAlive(this); return ret_val; } }
}
}
