/*
 * Implements WorldDraw by reading each value through Gi.Get on this object. Any returned native
 * pointer is wrapped in a new ImpWorldGeometry, ImpSubEntityTraits or ImpContext with autoDelete
 * false, so every access yields a distinct wrapper object.
 */
using System;
using System.Runtime.InteropServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface;

internal class ImpWorldDraw : WorldDraw
{
    public ImpWorldDraw(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    public override double Deviation(DeviationType deviationType, Autodesk.AutoCAD.Geometry.Point3d pointOnCurve)
    {
        // The key is the enum name appended to "AcGiCommonDraw.Deviation.", so a value named Foo
        // gives "AcGiCommonDraw.Deviation.Foo".
        return Gi.Get<double>(this, "AcGiCommonDraw.Deviation." + deviationType);
    }

    public override WorldGeometry Geometry
    {
        get { return new ImpWorldGeometry(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Geometry"), false); }
    }

    public override RegenType RegenType
    {
        get { return Gi.Get<RegenType>(this, "AcGiCommonDraw.RegenType"); }
    }

    public override bool RegenAbort
    {
        // Two steps: the geometry pointer is read from this object first, then the abort flag is
        // read from that pointer rather than from this.
        get { return Gi.Get<bool>(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Geometry"), "AcGiGeometry.Aborted"); }
    }

    public override SubEntityTraits SubEntityTraits
    {
        get { return new ImpSubEntityTraits(Gi.Get<IntPtr>(this, "AcGiCommonDraw.SubEntityTraits"), false); }
    }

    public override Geometry RawGeometry
    {
        // Same key and wrapper type as Geometry, so the two differ only in declared return type.
        get { return new ImpWorldGeometry(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Geometry"), false); }
    }

    public override Context Context
    {
        get { return new ImpContext(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Context"), false); }
    }

    public override bool IsDragging
    {
        get { return Gi.Get<bool>(this, "AcGiCommonDraw.IsDragging"); }
    }

    public override int NumberOfIsolines
    {
        get { return Gi.Get<int>(this, "AcGiCommonDraw.NumberOfIsolines"); }
    }
}
