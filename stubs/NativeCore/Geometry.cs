// Stand-in for the CAD host's native core (README, "Stand-ins"): the entry points that the geometry
// wrappers call (Module1.x, NativeMethods.X, AcGe.acdbX), each typed from its call site. A getter
// and its setter share one key of the native object's state; the curve queries go through the
// plain math of GeometryModel.cs; what is beyond bookkeeping (NURBS knot insertion, degree
// elevation, joining, trimming) raises NotImplementedYet or answers false.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using NativeCore;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;

internal static unsafe partial class Module1
{
    private static NativeState GeState(void* p) => NativeHeap.State(p);

    // ---- Entity2d / Curve2d ----
    internal static bool zav(AcGeEntity2d* p, AcGe.EntityId id) => GeObjects.IsKindOf(p, id);
    internal static AcGe.EntityId zau(AcGeEntity2d* p) => GeObjects.TypeOf(p);
    // Copy.
    internal static AcGeEntity2d* yym(AcGeEntity2d* p) => (AcGeEntity2d*)GeObjects.Copy(p).ToPointer();
    // Mirror in a line.
    internal static void zgd(AcGeEntity2d* p, AcGeLine2d* line) => GeTransforms.MirrorInLine(GeState(p), GeState(line));
    // Destructor: the object holds nothing more to release than its block.
    internal static void yrf(AcGeEntity2d* p) { }
    internal static void zat(AcGeCurve2d* p, AcGeInterval* interval) => GeGetCurveInterval((AcGeCurve3d*)p, interval);
    internal static bool zar(AcGeCurve2d* p, AcGeInterval* interval) => GeSetCurveInterval((AcGeCurve3d*)p, interval);
    // Reverse the parameter in place; the curve itself is returned.
    internal static AcGeCurve2d* zas(AcGeCurve2d* p)
    {
        GeCurves.Reverse(GeState(p));
        return p;
    }
    /// <summary>
    /// The tol argument is ignored in both the length and the parameter-at-length query, and the
    /// result comes from GeCurveLength or GeCurveParamAtLength alone. The host's curve length
    /// functions use tol as the tolerance of their approximation.
    /// </summary>
    internal static double zah(AcGeCurve2d* p, double from, double to, double tol) => GeCurveLength((AcGeCurve3d*)p, from, to);
    internal static double zag(AcGeCurve2d* p, double datum, double length, bool forward, double tol) => GeCurveParamAtLength((AcGeCurve3d*)p, datum, length, forward);

    // ---- Curve3d (through AcGeCurve3d) ----
    internal static void GeGetCurveInterval(AcGeCurve3d* p, AcGeInterval* interval)
    {
        bool below, above;
        double lower, upper;
        GeCurves.TryInterval(GeState(p), out below, out lower, out above, out upper);
        SetBounds(interval, below, lower, above, upper);
    }

    // False where the curve's parameter range can't be set (a curve kind without plain data) or
    // the interval is unbounded.
    internal static bool GeSetCurveInterval(AcGeCurve3d* p, AcGeInterval* interval)
    {
        if (!Below(interval) || !Above(interval))
            return false;
        return GeCurves.SetInterval(GeState(p), Lower(interval), Upper(interval));
    }

    // NaN where the curve kind has no plain evaluation.
    internal static double GeCurveLength(AcGeCurve3d* p, double from, double to)
    {
        double length;
        return GeCurves.TryLength(GeState(p), from, to, out length) ? length : double.NaN;
    }

    internal static double GeCurveParamAtLength(AcGeCurve3d* p, double datum, double length, bool forward)
    {
        double t;
        return GeCurves.TryParameterAtLength(GeState(p), datum, length, forward, out t) ? t : double.NaN;
    }

    // ---- Entity3d kinds ----
    internal static AcGe.EntityId zgp(AcGeEntity3d* p) => GeObjects.TypeOf(p);
    internal static AcGe.EntityId GetEntityType(AcGeEntity3d* p) => GeObjects.TypeOf(p);

    // The unbounded line that carries a linear entity.
    internal static void GetLinearEntityLine(AcGeLinearEnt3d* p, AcGeLine3d* line)
    {
        NativeState s = GeState(p);
        GeCurves.SetLine(GeState(line), s.Get<Point3d>(GeCurves.Origin), s.Get<Vector3d>(GeCurves.Direction));
    }

    // ---- CircularArc3d ----
    // The plane of the arc: its center and normal.
    internal static void yxw(AcGeCircArc3d* p, AcGePlane* plane)
    {
        NativeState s = GeState(p);
        GePlanes.Set(GeState(plane), s.Get<Point3d>(GeCurves.Center), s.Get<Vector3d>(GeCurves.Normal));
    }
    internal static double yxr(AcGeCircArc3d* p) => GeState(p).Get<double>(GeCurves.Radius);
    internal static void yxk(AcGeCircArc3d* p, double radius) => GeState(p).Set(GeCurves.Radius, radius);
    internal static double yxq(AcGeCircArc3d* p) => GeState(p).Get<double>(GeCurves.StartAngle);
    internal static double yxp(AcGeCircArc3d* p) => GeState(p).Get<double>(GeCurves.EndAngle);
    internal static void yxj(AcGeCircArc3d* p, double start, double end)
    {
        GeState(p).Set(GeCurves.StartAngle, start);
        GeState(p).Set(GeCurves.EndAngle, end);
    }

    // ---- Composite curves: a global parameter is the segment index plus the local parameter
    // scaled into [0, 1) of that segment's interval. ----
    internal static double yyh(AcGeCompositeCurve2d* p, double param, int segment) => CompositeToGlobal(GeState(p), param, segment);
    internal static double yyn(AcGeCompositeCurve3d* p, double param, int segment) => CompositeToGlobal(GeState(p), param, segment);

    private static double CompositeToGlobal(NativeState s, double param, int segment)
    {
        IntPtr[] curves = s.Get("Composite.Curves", new IntPtr[0]);
        if (segment < 0 || segment >= curves.Length)
            return double.NaN;
        bool below, above;
        double lower, upper;
        if (!GeCurves.TryInterval(GeState(curves[segment].ToPointer()), out below, out lower, out above, out upper) || !below || !above || upper == lower)
            return double.NaN;
        return segment + (param - lower) / (upper - lower);
    }

    // ---- Cone ----
    internal static double yzh(AcGeCone* p) => GeState(p).Get<double>("Cone.BaseRadius");
    internal static void yyv(AcGeCone* p, double value) => GeState(p).Set("Cone.BaseRadius", value);
    internal static double yze(AcGeCone* p) => GeState(p).Get<double>("Cone.HalfAngle");
    internal static void yzc(AcGeCone* p, AcGeInterval* height) => SetBounds(height, true, GeState(p).Get<double>("Cone.HeightLower"), true, GeState(p).Get<double>("Cone.HeightUpper"));
    internal static void yyt(AcGeCone* p, AcGeInterval* height)
    {
        GeState(p).Set("Cone.HeightLower", Lower(height));
        GeState(p).Set("Cone.HeightUpper", Upper(height));
    }
    internal static bool yyw(AcGeCone* p) => GeState(p).Get("Surface.OuterNormal", true);
    // The u parameter runs along the axis in units of the base radius.
    internal static double yzb(AcGeCone* p, double u) => u * yzh(p);
    internal static void yyu(AcGeCone* p, double start, double end)
    {
        GeState(p).Set("Surface.UStart", start);
        GeState(p).Set("Surface.UEnd", end);
    }

    // ---- SurfaceSurfaceIntersector: the two surfaces it was set with ----
    internal static AcGeSurface* zxi(AcGeSurfSurfInt* p) => (AcGeSurface*)GeState(p).Get<IntPtr>("SurfInt.Surface1").ToPointer();
    internal static AcGeSurface* zxh(AcGeSurfSurfInt* p) => (AcGeSurface*)GeState(p).Get<IntPtr>("SurfInt.Surface2").ToPointer();
}

internal static unsafe partial class AcGe
{
    private static NativeState G(void* p) => NativeHeap.State(p);

    internal static EntityId acdbEntity2dType(AcGeEntity2d* p) => GeObjects.TypeOf(p);

    // ---- Spline entities: degree, knots, control points, weights and fit points in the state ----
    internal static double[] Knots(void* p) => G(p).Get("Spline.Knots", new double[0]);
    internal static int acdbSplineEntDegree(AcGeSplineEnt2d* p) => G(p).Get<int>("Spline.Degree");
    internal static int acdbSplineEntOrder(AcGeSplineEnt2d* p) => acdbSplineEntDegree(p) + 1;
    internal static int acdbSplineEntNumKnots(AcGeSplineEnt2d* p) => Knots(p).Length;
    internal static int acdbSplineEntNumControlPoints(AcGeSplineEnt2d* p) => G(p).Get("Spline.ControlPoints", new Point2d[0]).Length;
    internal static bool acdbSplineEntHasFitData(AcGeSplineEnt2d* p) => G(p).Get("Spline.FitPoints", new Point2d[0]).Length > 0;

    // Rational: weights that are not all equal.
    internal static bool acdbSplineEntIsRational(AcGeSplineEnt2d* p)
    {
        double[] weights = G(p).Get("Spline.Weights", new double[0]);
        foreach (double w in weights)
            if (w != weights[0])
                return true;
        return false;
    }

    // The parameter range: knots[degree] to knots[count - degree - 1].
    internal static double acdbSplineEntStartParam(AcGeSplineEnt2d* p)
    {
        double[] knots = Knots(p);
        int degree = acdbSplineEntDegree(p);
        return knots.Length > degree ? knots[degree] : double.NaN;
    }

    internal static double acdbSplineEntEndParam(AcGeSplineEnt2d* p)
    {
        double[] knots = Knots(p);
        int i = knots.Length - acdbSplineEntDegree(p) - 1;
        return i >= 0 && i < knots.Length ? knots[i] : double.NaN;
    }

    // A new native knot vector holding the spline's knots; the caller owns it.
    internal static AcGeKnotVector* acdbSplineEntKnotCollection(AcGeSplineEnt2d* p)
    {
        IntPtr vector = NativeHeap.New("AcGeKnotVector");
        G(vector.ToPointer()).Set("Knots", (double[])Knots(p).Clone());
        return (AcGeKnotVector*)vector.ToPointer();
    }

    internal static double acdbSplineEntGetKnotAt(AcGeSplineEnt2d* p, int index)
    {
        double[] knots = Knots(p);
        if (index < 0 || index >= knots.Length)
            throw new Exception(ErrorStatus.NotApplicable);
        return knots[index];
    }

    internal static void acdbSplineEntSetKnotAt(AcGeSplineEnt2d* p, int index, double value)
    {
        double[] knots = (double[])Knots(p).Clone();
        if (index < 0 || index >= knots.Length)
            throw new Exception(ErrorStatus.NotApplicable);
        knots[index] = value;
        G(p).Set("Spline.Knots", knots);
    }

    internal static int acdbCubicSplineCurve2dNumFitPoints(AcGeCubicSplineCurve2d* p) => G(p).Get("Spline.FitPoints", new Point2d[0]).Length;
    internal static int acdbCubicSplineCurve3dNumFitPoints(AcGeCubicSplineCurve3d* p) => G(p).Get("Spline.FitPoints", new Point3d[0]).Length;

    // ---- EllipticalArc2d ----
    internal static double acdbEllipArc2dMinorRadius(AcGeEllipArc2d* p) => G(p).Get<double>("Ellipse.MinorRadius");
    internal static void acdbEllipArc2dSetMinorRadius(AcGeEllipArc2d* p, double value) => G(p).Set("Ellipse.MinorRadius", value);
    internal static double acdbEllipArc2dMajorRadius(AcGeEllipArc2d* p) => G(p).Get<double>("Ellipse.MajorRadius");
    internal static void acdbEllipArc2dSetMajorRadius(AcGeEllipArc2d* p, double value) => G(p).Set("Ellipse.MajorRadius", value);
    internal static double acdbEllipArc2dStartAngle(AcGeEllipArc2d* p) => G(p).Get<double>("Ellipse.StartAngle");
    internal static double acdbEllipArc2dEndAngle(AcGeEllipArc2d* p) => G(p).Get<double>("Ellipse.EndAngle");
    // Clockwise: the minor axis is the major axis turned clockwise.
    internal static bool acdbEllipArc2dIsClockWise(AcGeEllipArc2d* p) => G(p).Get<bool>("Ellipse.Clockwise");

    internal static void acdbEllipArc2dSetAngles(AcGeEllipArc2d* p, double start, double end)
    {
        G(p).Set("Ellipse.StartAngle", start);
        G(p).Set("Ellipse.EndAngle", end);
    }

    // The ellipse that is the circular arc: both radii the arc's radius, same axes and angles.
    internal static void acdbEllipArc2dSet(AcGeEllipArc2d* p, AcGeCircArc2d* arc)
    {
        NativeState e = G(p), a = G(arc);
        double radius = a.Get<double>(GeCurves.Radius);
        e.Set("Ellipse.Center", a.Get<Point3d>(GeCurves.Center));
        e.Set("Ellipse.MajorAxis", a.Get<Vector3d>(GeCurves.RefVec));
        e.Set("Ellipse.MajorRadius", radius);
        e.Set("Ellipse.MinorRadius", radius);
        e.Set("Ellipse.StartAngle", a.Get<double>(GeCurves.StartAngle));
        e.Set("Ellipse.EndAngle", a.Get<double>(GeCurves.EndAngle));
        e.Set("Ellipse.Clockwise", a.Get<Vector3d>(GeCurves.Normal).Z < 0);
    }

    // ---- External curves: a curve defined outside the library, and what kind it is ----
    private static bool ExternalIs(void* p, string kind) => G(p).Get<bool>("External.Defined") && G(p).Get<string>("External.CurveKind") == kind;
    internal static bool acdbExternalCurve2dIsNurbCurve(AcGeExternalCurve2d* p) => ExternalIs(p, "NurbCurve");
    internal static bool acdbExternalCurve2dIsDefined(AcGeExternalCurve2d* p) => G(p).Get<bool>("External.Defined");
    internal static ExternalEntityKind acdbExternalCurve2dExternalCurveKind(AcGeExternalCurve2d* p) => G(p).Get("External.Kind", ExternalEntityKind.kExternalEntityUndefined);
    internal static bool acdbExternalCurve2dIsOwnerOfCurveDef(AcGeExternalCurve2d* p) => G(p).Get<bool>("External.Owner");

    /// <summary>
    /// makeCopy is ignored and the owner flag is always cleared, so the curve keeps the caller's
    /// pointer as given and never owns it. In ObjectARX, a true makeCopy makes the external curve
    /// copy the definition and own that copy.
    /// </summary>
    internal static void acdbExternalCurve2dSet(AcGeExternalCurve2d* p, void* curveDef, ExternalEntityKind kind, bool makeCopy)
    {
        NativeState s = G(p);
        s.Set("External.Definition", new IntPtr(curveDef));
        s.Set("External.Kind", kind);
        s.Set("External.Defined", curveDef != null);
        s.Set("External.Owner", false);
    }

    internal static void acdbExternalCurve2dSetToOwnCurveDef(AcGeExternalCurve2d* p) => G(p).Set("External.Owner", G(p).Get<bool>("External.Defined"));

    internal static bool acdbExternalCurve3dIsLine(AcGeExternalCurve3d* p) => ExternalIs(p, "Line");
    internal static bool acdbExternalCurve3dIsRay(AcGeExternalCurve3d* p) => ExternalIs(p, "Ray");
    internal static bool acdbExternalCurve3dIsLineSeg(AcGeExternalCurve3d* p) => ExternalIs(p, "LineSegment");
    internal static bool acdbExternalCurve3dIsCircularArc(AcGeExternalCurve3d* p) => ExternalIs(p, "CircularArc");
    internal static bool acdbExternalCurve3dIsEllipticalArc(AcGeExternalCurve3d* p) => ExternalIs(p, "EllipticalArc");
    internal static bool acdbExternalCurve3dIsNurbCurve(AcGeExternalCurve3d* p) => ExternalIs(p, "NurbCurve");
    internal static bool acdbExternalCurve3dIsDefined(AcGeExternalCurve3d* p) => G(p).Get<bool>("External.Defined");
    internal static ExternalEntityKind acdbExternalCurve3dExternalCurveKind(AcGeExternalCurve3d* p) => G(p).Get("External.Kind", ExternalEntityKind.kExternalEntityUndefined);

    // ---- Offset curves: the base curve (not owned), the distance and the parameter direction ----
    internal static AcGeCurve2d* acdbOffsetCurve2dCurve(AcGeOffsetCurve2d* p) => (AcGeCurve2d*)G(p).Get<IntPtr>("Offset.Curve").ToPointer();
    internal static void acdbOffsetCurve2dSetCurve(AcGeOffsetCurve2d* p, AcGeCurve2d* curve) => G(p).Set("Offset.Curve", new IntPtr(curve));
    internal static double acdbOffsetCurve2dOffsetDistance(AcGeOffsetCurve2d* p) => G(p).Get<double>("Offset.Distance");
    internal static void acdbOffsetCurve2dSetOffsetDistance(AcGeOffsetCurve2d* p, double value) => G(p).Set("Offset.Distance", value);
    internal static bool acdbOffsetCurve2dParamDir(AcGeOffsetCurve2d* p) => G(p).Get("Offset.SameDirection", true);
    internal static AcGeCurve3d* acdbOffsetCurve3dCurve(AcGeOffsetCurve3d* p) => (AcGeCurve3d*)G(p).Get<IntPtr>("Offset.Curve").ToPointer();
    internal static void acdbOffsetCurve3dSetCurve(AcGeOffsetCurve3d* p, AcGeCurve3d* curve) => G(p).Set("Offset.Curve", new IntPtr(curve));
    internal static double acdbOffsetCurve3dOffsetDistance(AcGeOffsetCurve3d* p) => G(p).Get<double>("Offset.Distance");
    internal static void acdbOffsetCurve3dSetOffsetDistance(AcGeOffsetCurve3d* p, double value) => G(p).Set("Offset.Distance", value);
    internal static bool acdbOffsetCurve3dParamDir(AcGeOffsetCurve3d* p) => G(p).Get("Offset.SameDirection", true);

    // ---- Points on curves: the curve (not owned) and the parameter ----
    internal static AcGeCurve2d* acdbPointOnCurve2dCurve(AcGePointOnCurve2d* p) => (AcGeCurve2d*)G(p).Get<IntPtr>(GePoints.Curve).ToPointer();
    internal static void acdbPointOnCurve2dSetCurve(AcGePointOnCurve2d* p, AcGeCurve2d* curve) => G(p).Set(GePoints.Curve, new IntPtr(curve));
    internal static double acdbPointOnCurve2dParameter(AcGePointOnCurve2d* p) => G(p).Get<double>(GePoints.Parameter);
    internal static void acdbPointOnCurve2dSetParameter(AcGePointOnCurve2d* p, double value) => G(p).Set(GePoints.Parameter, value);
    internal static AcGeCurve3d* acdbPointOnCurve3dCurve(AcGePointOnCurve3d* p) => (AcGeCurve3d*)G(p).Get<IntPtr>(GePoints.Curve).ToPointer();
    internal static void acdbPointOnCurve3dSetCurve(AcGePointOnCurve3d* p, AcGeCurve3d* curve) => G(p).Set(GePoints.Curve, new IntPtr(curve));
    internal static double acdbPointOnCurve3dParameter(AcGePointOnCurve3d* p) => G(p).Get<double>(GePoints.Parameter);
    internal static void acdbPointOnCurve3dSetParameter(AcGePointOnCurve3d* p, double value) => G(p).Set(GePoints.Parameter, value);

    internal static void acdbPosition3dSet(AcGePosition3d* p, double x, double y, double z) => G(p).Set(GePoints.Point, new Point3d(x, y, z));
}

internal static unsafe partial class NativeMethods
{
    private static NativeState GeState(void* p) => NativeHeap.State(p);

    private static Exception GeBeyond() => new Exception(ErrorStatus.NotImplementedYet);

    internal static void Position2dSet(AcGePosition2d* p, double x, double y) => GeState(p).Set(GePoints.Point, new Point3d(x, y, 0));

    internal static int Polyline2dNumFitPoints(AcGePolyline2d* p) => GeState(p).Get("Spline.FitPoints", new Point2d[0]).Length;

    // ---- NurbCurve2d ----
    private static Point2d[] GeControlPoints2d(void* p) => GeState(p).Get("Spline.ControlPoints", new Point2d[0]);
    private static double[] GeWeights(void* p) => GeState(p).Get("Spline.Weights", new double[0]);
    internal static int NurbCurve2dNumFitPoints(AcGeNurbCurve2d* p) => GeState(p).Get("Spline.FitPoints", new Point2d[0]).Length;
    internal static int NurbCurve2dNumWeights(AcGeNurbCurve2d* p) => GeWeights(p).Length;
    internal static bool NurbCurve2dEvalMode(AcGeNurbCurve2d* p) => GeState(p).Get<bool>("Spline.EvalMode");
    internal static void NurbCurve2dSetEvalMode(AcGeNurbCurve2d* p, bool mode) => GeState(p).Set("Spline.EvalMode", mode);

    // Only meaningful with fit data.
    internal static bool NurbCurve2dSetFitKnotParameterization(AcGeNurbCurve2d* p, AcGe.KnotParameterization value)
    {
        if (NurbCurve2dNumFitPoints(p) == 0)
            return false;
        GeState(p).Set("Spline.FitKnotParameterization", value);
        return true;
    }

    internal static double NurbCurve2dGetWeightAt(AcGeNurbCurve2d* p, int index)
    {
        double[] weights = GeWeights(p);
        if (index < 0 || index >= weights.Length)
            throw new Exception(ErrorStatus.NotApplicable);
        return weights[index];
    }

    internal static void NurbCurve2dSetWeightAt(AcGeNurbCurve2d* p, int index, double value)
    {
        double[] weights = (double[])GeWeights(p).Clone();
        if (index < 0 || index >= weights.Length)
            throw new Exception(ErrorStatus.NotApplicable);
        weights[index] = value;
        GeState(p).Set("Spline.Weights", weights);
    }

    // A non-rational curve gets the same weight at every control point.
    internal static void NurbCurve2dMakeRational(AcGeNurbCurve2d* p, double weight)
    {
        if (GeWeights(p).Length > 0)
            return;
        double[] weights = new double[GeControlPoints2d(p).Length];
        for (int i = 0; i < weights.Length; i++)
            weights[i] = weight;
        GeState(p).Set("Spline.Weights", weights);
    }

    internal static bool NurbCurve2dDeleteFitPointAt(AcGeNurbCurve2d* p, int index)
    {
        var fit = new List<Point2d>(GeState(p).Get("Spline.FitPoints", new Point2d[0]));
        if (index < 0 || index >= fit.Count)
            return false;
        fit.RemoveAt(index);
        GeState(p).Set("Spline.FitPoints", fit.ToArray());
        return true;
    }

    internal static bool NurbCurve2dPurgeFitData(AcGeNurbCurve2d* p)
    {
        if (NurbCurve2dNumFitPoints(p) == 0)
            return false;
        GeState(p).Props.Remove("Spline.FitPoints");
        return true;
    }

    // Removes the control point with its weight; false for an index outside the control points.
    internal static bool NurbCurve2dDeleteControlPointAt(AcGeNurbCurve2d* p, int index)
    {
        var points = new List<Point2d>(GeControlPoints2d(p));
        if (index < 0 || index >= points.Count)
            return false;
        points.RemoveAt(index);
        GeState(p).Set("Spline.ControlPoints", points.ToArray());
        var weights = new List<double>(GeWeights(p));
        if (index < weights.Count)
        {
            weights.RemoveAt(index);
            GeState(p).Set("Spline.Weights", weights.ToArray());
        }
        return true;
    }

    // Knot insertion, joining, trimming, closing and degree elevation recompute the control
    // points: beyond the stand-in.
    internal static void NurbCurve2dAddKnot(AcGeNurbCurve2d* p, double knot) => throw GeBeyond();
    internal static void NurbCurve2dInsertKnot(AcGeNurbCurve2d* p, double knot) => throw GeBeyond();
    internal static void NurbCurve2dJoinWith(AcGeNurbCurve2d* p, AcGeNurbCurve2d* other) => throw GeBeyond();
    internal static void NurbCurve2dHardTrimByParams(AcGeNurbCurve2d* p, double start, double end) => throw GeBeyond();
    internal static void NurbCurve2dMakeClosed(AcGeNurbCurve2d* p) => throw GeBeyond();
    internal static void NurbCurve2dMakePeriodic(AcGeNurbCurve2d* p) => throw GeBeyond();
    internal static void NurbCurve2dMakeNonPeriodic(AcGeNurbCurve2d* p) => throw GeBeyond();
    internal static void NurbCurve2dMakeOpen(AcGeNurbCurve2d* p) => throw GeBeyond();
    internal static void NurbCurve2dElevateDegree(AcGeNurbCurve2d* p, int plusDegree) => throw GeBeyond();

    // ---- NurbSurface: what Set stored; the properties are flags (8 rational, 16-128 poles) ----
    internal static bool NurbSurfaceIsRationalInU(AcGeNurbSurface* p) => (GeState(p).Get<int>("Nurb.PropsU") & 8) != 0;
    internal static bool NurbSurfaceIsRationalInV(AcGeNurbSurface* p) => (GeState(p).Get<int>("Nurb.PropsV") & 8) != 0;
    // The pole flags of the properties (no poles, at the start, the end or both).
    internal static int NurbSurfaceSingularityInU(AcGeNurbSurface* p) => GeState(p).Get<int>("Nurb.PropsU") & 0xF0;
    internal static int NurbSurfaceSingularityInV(AcGeNurbSurface* p) => GeState(p).Get<int>("Nurb.PropsV") & 0xF0;
    internal static int NurbSurfaceDegreeInU(AcGeNurbSurface* p) => GeState(p).Get<int>("Nurb.DegreeU");
    internal static int NurbSurfaceDegreeInV(AcGeNurbSurface* p) => GeState(p).Get<int>("Nurb.DegreeV");
    internal static int NurbSurfaceNumControlPointsInU(AcGeNurbSurface* p) => GeState(p).Get<int>("Nurb.CountU");
    internal static int NurbSurfaceNumControlPointsInV(AcGeNurbSurface* p) => GeState(p).Get<int>("Nurb.CountV");
    internal static int NurbSurfaceNumKnotsInU(AcGeNurbSurface* p) => GeState(p).Get("Nurb.KnotsU", new double[0]).Length;
    internal static int NurbSurfaceNumKnotsInV(AcGeNurbSurface* p) => GeState(p).Get("Nurb.KnotsV", new double[0]).Length;
    internal static void NurbSurfaceGetControlPoints(AcGeNurbSurface* p, void* points) => GeArrays.Fill(points, GeState(p).Get("Nurb.ControlPoints", new Point3d[0]));
    internal static void NurbSurfaceGetUKnots(AcGeNurbSurface* p, void* knots) => GeArrays.Fill(knots, GeState(p).Get("Nurb.KnotsU", new double[0]));
    internal static void NurbSurfaceGetVKnots(AcGeNurbSurface* p, void* knots) => GeArrays.Fill(knots, GeState(p).Get("Nurb.KnotsV", new double[0]));

    // ---- Sphere ----
    internal static double SphereRadius(AcGeSphere* p) => GeState(p).Get<double>("Sphere.Radius");
    internal static void SphereSetRadius(AcGeSphere* p, double value) => GeState(p).Set("Sphere.Radius", value);
    internal static bool SphereIsOuterNormal(AcGeSphere* p) => GeState(p).Get("Surface.OuterNormal", true);
    internal static void SphereSetAnglesInU(AcGeSphere* p, double start, double end) => GeSurfaces.SetAngles(GeState(p), "U", start, end);
    internal static void SphereSetAnglesInV(AcGeSphere* p, double start, double end) => GeSurfaces.SetAngles(GeState(p), "V", start, end);

    // ---- Torus: its shape follows from the two radii ----
    private static double GeTorusMajor(AcGeTorus* p) => GeState(p).Get<double>("Torus.MajorRadius");
    private static double GeTorusMinor(AcGeTorus* p) => GeState(p).Get<double>("Torus.MinorRadius");
    internal static double TorusMajorRadius(AcGeTorus* p) => GeTorusMajor(p);
    internal static void TorusSetMajorRadius(AcGeTorus* p, double value) => GeState(p).Set("Torus.MajorRadius", value);
    internal static double TorusMinorRadius(AcGeTorus* p) => GeTorusMinor(p);
    internal static void TorusSetMinorRadius(AcGeTorus* p, double value) => GeState(p).Set("Torus.MinorRadius", value);
    internal static bool TorusIsOuterNormal(AcGeTorus* p) => GeState(p).Get("Surface.OuterNormal", true);
    // Lemon: the tube's center circle has a negative radius smaller than the tube.
    internal static bool TorusIsLemon(AcGeTorus* p) => GeTorusMajor(p) < 0 && -GeTorusMajor(p) < GeTorusMinor(p);
    // Apple: the tube crosses the axis.
    internal static bool TorusIsApple(AcGeTorus* p) => GeTorusMajor(p) > 0 && GeTorusMajor(p) < GeTorusMinor(p);
    // Vortex: the tube touches the axis.
    internal static bool TorusIsVortex(AcGeTorus* p) => GeTorusMajor(p) == 0;
    // Doughnut: a hole through the middle.
    internal static bool TorusIsDoughnut(AcGeTorus* p) => GeTorusMajor(p) > GeTorusMinor(p);
    internal static bool TorusIsDegenerate(AcGeTorus* p) => GeTorusMajor(p) <= GeTorusMinor(p);
    internal static bool TorusIsHollow(AcGeTorus* p) => GeTorusMajor(p) > GeTorusMinor(p);
    internal static void TorusSetAnglesInU(AcGeTorus* p, double start, double end) => GeSurfaces.SetAngles(GeState(p), "U", start, end);
    internal static void TorusSetAnglesInV(AcGeTorus* p, double start, double end) => GeSurfaces.SetAngles(GeState(p), "V", start, end);

    // ---- OffsetSurface: the base surface (not owned) and the distance ----
    private static bool GeOffsetBaseIs(AcGeOffsetSurface* p, AcGe.EntityId id)
    {
        IntPtr surface = GeState(p).Get<IntPtr>("Offset.Surface");
        return surface != IntPtr.Zero && GeObjects.IsKindOf(surface.ToPointer(), id);
    }
    internal static bool OffsetSurfaceIsPlane(AcGeOffsetSurface* p) => GeOffsetBaseIs(p, AcGe.EntityId.kPlane);
    internal static bool OffsetSurfaceIsBoundedPlane(AcGeOffsetSurface* p) => GeOffsetBaseIs(p, AcGe.EntityId.kBoundedPlane);
    internal static bool OffsetSurfaceIsSphere(AcGeOffsetSurface* p) => GeOffsetBaseIs(p, AcGe.EntityId.kSphere);
    internal static bool OffsetSurfaceIsCylinder(AcGeOffsetSurface* p) => GeOffsetBaseIs(p, AcGe.EntityId.kCylinder);
    internal static bool OffsetSurfaceIsCone(AcGeOffsetSurface* p) => GeOffsetBaseIs(p, AcGe.EntityId.kCone);
    internal static bool OffsetSurfaceIsTorus(AcGeOffsetSurface* p) => GeOffsetBaseIs(p, AcGe.EntityId.kTorus);
    internal static double OffsetSurfaceOffsetDist(AcGeOffsetSurface* p) => GeState(p).Get<double>("Offset.Distance");

    /// <summary>
    /// makeCopy is ignored here, so the offset surface always keeps the caller's base surface
    /// pointer and never copies it. In ObjectARX, a true makeCopy makes the offset surface hold its
    /// own copy of the base surface.
    /// </summary>
    internal static void OffsetSurfaceSet(AcGeOffsetSurface* p, AcGeSurface* surface, double distance, bool makeCopy)
    {
        GeState(p).Set("Offset.Surface", new IntPtr(surface));
        GeState(p).Set("Offset.Distance", distance);
    }

    // ---- PointOnSurface: the surface (not owned) ----
    internal static AcGeSurface* PointOnSurfaceGetSurface(AcGePointOnSurface* p) => (AcGeSurface*)GeState(p).Get<IntPtr>("PointOnSurface.Surface").ToPointer();
    internal static void PointOnSurfaceSetSurface(AcGePointOnSurface* p, AcGeSurface* surface) => GeState(p).Set("PointOnSurface.Surface", new IntPtr(surface));
}
