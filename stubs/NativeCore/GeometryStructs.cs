// Stand-in for the CAD host's native core (README, "Stand-ins"): the opaque native geometry
// structs (AcGe...) that the wrappers point at, and the native methods that the wrappers call on
// them (ptr->type(), AcGeCurve3d.length(...)). Only their addresses are used; what a native
// object holds is in its NativeHeap state (GeometryModel.cs).
using System;
using NativeCore;

internal struct AcGeBoundBlock2d { }
internal struct AcGeBoundBlock3d { }
internal struct AcGeBoundedPlane { }
internal struct AcGeCircArc2d { }
internal struct AcGeCircArc3d { }
internal struct AcGeClipBoundary2d { }
internal struct AcGeCompositeCurve2d { }
internal struct AcGeCompositeCurve3d { }
internal struct AcGeCone { }
internal struct AcGeCubicSplineCurve2d { }
internal struct AcGeCubicSplineCurve3d { }
internal struct AcGeCurve2d { }
internal struct AcGeCurveBoundary { }
internal struct AcGeCurveCurveInt2d { }
internal struct AcGeDoubleArray { }
internal struct AcGeEllipArc2d { }
internal struct AcGeEllipArc3d { }
internal struct AcGeExternalCurve2d { }
internal struct AcGeExternalCurve3d { }
internal struct AcGeExternalSurface { }
internal struct AcGeIntArray { }
internal struct AcGeIntPtrArray { }
internal struct AcGeInterval { }
internal struct AcGeKnotVector { }
internal struct AcGeLine2d { }
internal struct AcGeLine3d { }
internal struct AcGeLineSeg2d { }
internal struct AcGeLineSeg3d { }
internal struct AcGeLinearEnt2d { }
internal struct AcGeLinearEnt3d { }
internal struct AcGeMatrix2d { }
internal struct AcGeMatrix3d { }
internal struct AcGeNurbCurve2d { }
internal struct AcGeNurbSurface { }
internal struct AcGeOffsetCurve2d { }
internal struct AcGeOffsetCurve3d { }
internal struct AcGeOffsetSurface { }
internal struct AcGePlanarEnt { }
internal struct AcGePlane { }
internal struct AcGePoint2d { }
internal struct AcGePoint2dArray { }
internal struct AcGePoint3d { }
internal struct AcGePoint3dArray { }
internal struct AcGePointEnt2d { }
internal struct AcGePointEnt3d { }
internal struct AcGePointOnCurve2d { }
internal struct AcGePointOnCurve3d { }
internal struct AcGePointOnSurface { }
internal struct AcGePolyline2d { }
internal struct AcGePosition2d { }
internal struct AcGePosition3d { }
internal struct AcGeRay2d { }
internal struct AcGeRay3d { }
internal struct AcGeScale3d { }
internal struct AcGeSphere { }
internal struct AcGeSplineEnt2d { }
internal struct AcGeSplineEnt3d { }
internal struct AcGeSurfSurfInt { }
internal struct AcGeSurface { }
internal struct AcGeTol { }
internal struct AcGeTorus { }
internal struct AcGeUInt32Array { }
internal struct AcGeVector2d { }
internal struct AcGeVector2dArray { }
internal struct AcGeVector3d { }
internal struct AcGeVector3dArray { }

/// <summary>The native base of every 3d geometry object.</summary>
internal unsafe struct AcGeEntity3d
{
    private AcGeEntity3d* Self
    {
        get { fixed (AcGeEntity3d* p = &this) return p; }
    }

    internal bool isKindOf(AcGe.EntityId id) => GeObjects.IsKindOf(Self, id);
    internal AcGe.EntityId type() => GeObjects.TypeOf(Self);
    internal AcGe.EntityId entType() => GeObjects.TypeOf(Self);
    internal AcGeEntity3d* copy() => (AcGeEntity3d*)GeObjects.Copy(Self).ToPointer();
    internal void mirror(AcGePlane* plane) => GeTransforms.Mirror(GeObjects.S(Self), GeObjects.S(plane));
    // The native destructor: the object holds nothing more to release than its block.
    internal void Destruct() { }
}

/// <summary>The native base of every 2d geometry object.</summary>
internal unsafe struct AcGeEntity2d
{
    private AcGeEntity2d* Self
    {
        get { fixed (AcGeEntity2d* p = &this) return p; }
    }

    internal static bool isKindOf(AcGeEntity2d* p, AcGe.EntityId id) => GeObjects.IsKindOf(p, id);
    internal static AcGe.EntityId type(AcGeEntity2d* p) => GeObjects.TypeOf(p);
    internal AcGe.EntityId type() => GeObjects.TypeOf(Self);
    internal AcGe.EntityId entType() => GeObjects.TypeOf(Self);
}

/// <summary>The native base of 3d curves: its functions are called as statics on the struct.</summary>
internal unsafe struct AcGeCurve3d
{
    internal static void getInterval(AcGeCurve3d* p, AcGeInterval* interval) => Module1.GeGetCurveInterval(p, interval);
    internal static bool setInterval(AcGeCurve3d* p, AcGeInterval* interval) => Module1.GeSetCurveInterval(p, interval);
    // Reverses the curve in place and returns it, as the native call does.
    internal static AcGeCurve3d* reverseParam(AcGeCurve3d* p)
    {
        GeCurves.Reverse(GeObjects.S(p));
        return p;
    }
    internal static double length(AcGeCurve3d* p, double from, double to, double tol) => Module1.GeCurveLength(p, from, to);
    internal static double paramAtLength(AcGeCurve3d* p, double datum, double length, bool forward, double tol) => Module1.GeCurveParamAtLength(p, datum, length, forward);
}

/// <summary>The native array of curves behind Curve3dCollection.</summary>
internal struct ags { }
/// <summary>The native array of 3d points behind Point3dCollection (as its callers name it).</summary>
internal struct gj { }
