/*
 * Wraps a native blend options object. GetImpObj reads the pointer from UnmanagedObject, the
 * getters read Simplify, Solid, Quality and DriveMode from native code, and DeleteUnmanagedObject
 * releases the native object. DriveModeType mirrors the native enum by number.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.BlendOptions, acdbmgd]], acdbmgd")]
[Wrapper("AcDbBlendOptions")]
public sealed partial class BlendOptions : DisposableWrapper, ICloneable
{
    internal unsafe AcDbBlendOptions* GetImpObj()
    {
        void* ptr = UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return (AcDbBlendOptions*)ptr;
    }
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
        AcDbBlendOptions* pThis = GetImpObj();
        // A null pointer skips both calls. Otherwise Module1.xkm runs on the object before
        // Module1.delete frees it, and that order must be kept because the object is gone after
        // delete.
        if (pThis != null) { Module1.xkm(pThis); Module1.delete((void*)pThis, 8ul); }
        GC.KeepAlive(this);
    }
    protected internal BlendOptions(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe bool Simplify { get { bool ret_val = Module1.aaow(GetImpObj()); GC.KeepAlive(this); return ret_val; } }
    public unsafe bool Solid { get { bool ret_val = Module1.aaov(GetImpObj()); GC.KeepAlive(this); return ret_val; } }
    public unsafe uint Quality { get { uint ret_val = Module1.aaou(GetImpObj()); GC.KeepAlive(this); return ret_val; } }
    public unsafe DriveModeType DriveMode { get { AcDbBlendOptions.DriveModeType ret_val = Module1.aaor(GetImpObj()); GC.KeepAlive(this); return (DriveModeType)ret_val; } }
    /// <summary>
    /// These numbers must match the native DriveModeType, because DriveMode here and in
    /// BlendOptionsBuilder converts between the two enums by plain casts.
    /// </summary>
    public enum DriveModeType : int
    {
        DriveModeFirst = 0x0,
        DriveModeSecond = 0x1,
        DriveModeBoth = 0x2,
    }
    object ICloneable.Clone() => Clone();
}
}
