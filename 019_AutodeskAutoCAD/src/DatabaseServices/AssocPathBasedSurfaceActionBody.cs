/*
 * Adds the path-based layer of surface action bodies. Every method forwards to a native call on
 * the cast pointer and passes any status other than OK to Interop.ThrowExceptionForErrorStatus.
 * The blend, extend, extruded, patch, revolved, swept and trim bodies here all derive from it, so
 * each of them inherits these operations.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocPathBasedSurfaceActionBody, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocPathBasedSurfaceActionBody")]
public class AssocPathBasedSurfaceActionBody : AssocSurfaceActionBody
{
    internal unsafe AcDbAssocPathBasedSurfaceActionBody* GetImpObj() => (AcDbAssocPathBasedSurfaceActionBody*)base.GetImpObj();
    protected internal AssocPathBasedSurfaceActionBody(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe void RemoveAllPathParams()
    {
        int ret_val = (int)Module1.aawv(GetImpObj());
        if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
        GC.KeepAlive(this);
    }
    public unsafe void RemoveAllVertexParams()
    {
        int ret_val = (int)Module1.aawt(GetImpObj());
        if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
        GC.KeepAlive(this);
    }
    public unsafe void UpdateInputPath(int index, PathRef pathRef)
    {
        // index and pathRef reach native code without managed checks. pathRef.GetImpObj() runs
        // first, so a null pathRef throws NullReferenceException, and an index the native side
        // rejects shows up only as a non-OK status.
        int ret_val = (int)Module1.aawp(GetImpObj(), index, pathRef.GetImpObj());
        if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
        GC.KeepAlive(this);
        GC.KeepAlive(pathRef);
    }
    public unsafe void MakeInputPathsDrawOnTopOfResultingSurface()
    {
        int ret_val = (int)Module1.aawm(GetImpObj());
        if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
        GC.KeepAlive(this);
    }
}
}
