/*
 * Declares the abstract drawing interface behind world drawing: read-only access to regen type,
 * abort state, traits, raw geometry, context, drag state, deviation and isoline count, which
 * ImpWorldDraw implements through WorldDraw. GetImpObj narrows the base native pointer to the draw
 * type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiCommonDraw")]
public abstract class CommonDraw : RXObject
{
    public abstract RegenType RegenType { get; }

    public abstract bool RegenAbort
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    public abstract SubEntityTraits SubEntityTraits { get; }

    public abstract Geometry RawGeometry { get; }

    public abstract Context Context { get; }

    public abstract bool IsDragging
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    public abstract double Deviation(DeviationType deviationType, Point3d pointOnCurve);

    public abstract int NumberOfIsolines { get; }

    /// <summary>
    /// Because new hides the base member rather than overriding it, only calls made through a
    /// CommonDraw-typed reference get this typed pointer.
    /// </summary>
    internal new unsafe AcGiCommonDraw* GetImpObj()
    {
        return (AcGiCommonDraw*)(void*)base.GetImpObj();
    }

    internal CommonDraw(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
