// Stand-in for the CAD host's native core (README, "Stand-ins"): the native geometry queries that
// the wrappers' tolerance-taking members call (equality, on-ness, closest points, intersections of
// lines and planes, tangents...). They work on the plain data of lines, segments, rays, circular
// arcs, planes and positions; a query beyond that plain math (curve-curve distance, projections,
// offsets, arc and surface intersections, spline fitting) answers false, which the wrappers raise
// as NotApplicable.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using NativeCore;

internal static unsafe partial class Module1
{
    private static NativeState GeQ(void* p) => NativeHeap.State(p);

    // ---- Any entity ----

    // Equal: same native class and defining data equal within the tolerance.
    internal static bool GeIsEqualTo(void* a, void* b, double tol)
    {
        NativeState x = GeQ(a), y = GeQ(b);
        if (x.ClassName != y.ClassName || x.Props.Count != y.Props.Count)
            return false;
        foreach (KeyValuePair<string, object> prop in x.Props)
        {
            object other;
            if (!y.Props.TryGetValue(prop.Key, out other))
                return false;
            if (prop.Value is double && other is double)
            {
                if (Math.Abs((double)prop.Value - (double)other) > tol)
                    return false;
            }
            else if (prop.Value is Point3d && other is Point3d)
            {
                if (((Point3d)prop.Value).DistanceTo((Point3d)other) > tol)
                    return false;
            }
            else if (prop.Value is Vector3d && other is Vector3d)
            {
                if ((((Vector3d)prop.Value) - (Vector3d)other).Length > tol)
                    return false;
            }
            else if (!Equals(prop.Value, other))
                return false;
        }
        return true;
    }

    // On: within the tolerance of a curve, a plane or a position.
    internal static bool GeIsOn(void* p, Point3d point, double tol)
    {
        NativeState s = GeQ(p);
        double t;
        Point3d at;
        if (GeCurves.TryClosestParameter(s, point, out t) && GeCurves.TryEval(s, t, out at))
            return at.DistanceTo(point) <= tol;
        if (s.Props.ContainsKey(GePlanes.Normal))
            return Math.Abs(GePlanes.Distance(s, point)) <= tol;
        if (s.Props.ContainsKey(GePoints.Point))
            return s.Get<Point3d>(GePoints.Point).DistanceTo(point) <= tol;
        return false;
    }

    // ---- Curves ----
    internal static bool GeCurveClosestParameter(void* p, Point3d point, out double t) => GeCurves.TryClosestParameter(GeQ(p), point, out t);
    internal static bool GeCurveEvaluate(void* p, double t, out Point3d point) => GeCurves.TryEval(GeQ(p), t, out point);

    internal static bool GeCurveDistanceTo(void* p, Point3d point, out double distance)
    {
        double t;
        Point3d at;
        distance = double.NaN;
        if (!GeCurves.TryClosestParameter(GeQ(p), point, out t) || !GeCurves.TryEval(GeQ(p), t, out at))
            return false;
        distance = at.DistanceTo(point);
        return true;
    }

    // A new native point on the curve at a parameter; the curve stays its owner's.
    internal static IntPtr GeNewPointOnCurve(void* curve, double t, bool twoD)
    {
        IntPtr p = GeObjects.New(twoD ? "AcGePointOnCurve2d" : "AcGePointOnCurve3d");
        GeQ(p.ToPointer()).Set(GePoints.Curve, new IntPtr(curve));
        GeQ(p.ToPointer()).Set(GePoints.Parameter, t);
        return p;
    }

    internal static IntPtr GeNewPosition(Point3d point, bool twoD)
    {
        IntPtr p = GeObjects.New(twoD ? "AcGePosition2d" : "AcGePosition3d");
        GeQ(p.ToPointer()).Set(GePoints.Point, point);
        return p;
    }

    internal static IntPtr GeNewLine(Point3d origin, Vector3d direction, string className)
    {
        IntPtr p = GeObjects.New(className);
        GeCurves.SetLine(GeQ(p.ToPointer()), origin, direction);
        return p;
    }

    // A parameter is on the curve when it lies in the curve's interval.
    internal static bool GeCurveIsOnParameter(void* p, double t, double tol)
    {
        bool below, above;
        double lower, upper;
        if (!GeCurves.TryInterval(GeQ(p), out below, out lower, out above, out upper))
            return false;
        return (!below || t >= lower - tol) && (!above || t <= upper + tol);
    }

    internal static bool GeCurveIsClosed(void* p, double tol, out bool closed) => GeCurves.TryIsClosed(GeQ(p), tol, out closed);

    // The plane of an arc; for a linear entity, a plane that holds it.
    internal static bool GeCurveIsPlanar(void* p, AcGePlane* plane)
    {
        NativeState s = GeQ(p);
        if (GeCurves.IsArc(s))
        {
            GePlanes.Set(GeQ(plane), s.Get<Point3d>(GeCurves.Center), s.Get<Vector3d>(GeCurves.Normal));
            return true;
        }
        if (GeCurves.IsLinear(s))
        {
            GePlanes.Set(GeQ(plane), s.Get<Point3d>(GeCurves.Origin), GeCurves.Perpendicular(s.Get<Vector3d>(GeCurves.Direction).GetNormal()));
            return true;
        }
        return false;
    }

    // Linear: the unbounded line of a linear entity; an arc is not linear.
    internal static bool GeCurveIsLinear(void* p, out Point3d origin, out Vector3d direction)
    {
        NativeState s = GeQ(p);
        origin = s.Get<Point3d>(GeCurves.Origin);
        direction = s.Get<Vector3d>(GeCurves.Direction);
        return GeCurves.IsLinear(s);
    }

    // Degenerate: a linear entity of no length, or an arc of no radius, is its point.
    internal static bool GeCurveIsDegenerate(void* p, double tol, out bool degenerate, out Point3d point)
    {
        NativeState s = GeQ(p);
        degenerate = false;
        point = Point3d.Origin;
        if (GeCurves.IsLinear(s))
        {
            degenerate = s.Get<Vector3d>(GeCurves.Direction).Length <= tol;
            point = s.Get<Point3d>(GeCurves.Origin);
            return true;
        }
        if (GeCurves.IsArc(s))
        {
            degenerate = s.Get<double>(GeCurves.Radius) <= tol;
            point = s.Get<Point3d>(GeCurves.Center);
            return true;
        }
        return false;
    }

    // The area between the curve and the chord of its two parameters.
    internal static bool GeCurveArea(void* p, double from, double to, out double area)
    {
        NativeState s = GeQ(p);
        area = 0;
        if (GeCurves.IsLinear(s))
            return true;
        if (!GeCurves.IsArc(s))
            return false;
        double r = s.Get<double>(GeCurves.Radius), a = Math.Abs(to - from);
        area = r * r / 2 * (a - Math.Sin(a));
        return true;
    }

    internal static bool GeCurveTangent(void* p, double t, out Point3d point, out Vector3d tangent)
    {
        tangent = new Vector3d();
        return GeCurves.TryEval(GeQ(p), t, out point) && GeCurves.TryTangent(GeQ(p), t, out tangent);
    }

    // Beyond plain math: curve-curve distance and closest points, projections, offsets.
    internal static bool GeCurveCurveQuery(void* p, void* other) => false;

    // ---- Lines and planes ----
    private static Vector3d GeDir(void* p) => GeQ(p).Get<Vector3d>(GeCurves.Direction);

    private static bool GeParallel(Vector3d a, Vector3d b, double tol) => a.GetNormal().CrossProduct(b.GetNormal()).Length <= tol;
    private static bool GePerpendicular(Vector3d a, Vector3d b, double tol) => Math.Abs(a.GetNormal().DotProduct(b.GetNormal())) <= tol;

    internal static bool GeLinesParallel(void* a, void* b, double tol) => GeParallel(GeDir(a), GeDir(b), tol);
    internal static bool GeLinesPerpendicular(void* a, void* b, double tol) => GePerpendicular(GeDir(a), GeDir(b), tol);
    internal static bool GeLineParallelToPlane(void* line, void* plane, double tol) => GePerpendicular(GeDir(line), GePlanes.NormalOf(GeQ(plane)), tol);
    internal static bool GeLinePerpendicularToPlane(void* line, void* plane, double tol) => GeParallel(GeDir(line), GePlanes.NormalOf(GeQ(plane)), tol);
    internal static bool GePlanesParallel(void* a, void* b, double tol) => GeParallel(GePlanes.NormalOf(GeQ(a)), GePlanes.NormalOf(GeQ(b)), tol);
    internal static bool GePlanesPerpendicular(void* a, void* b, double tol) => GePerpendicular(GePlanes.NormalOf(GeQ(a)), GePlanes.NormalOf(GeQ(b)), tol);

    internal static bool GePlanesCoplanar(void* a, void* b, double vectorTol, double pointTol)
    {
        return GePlanesParallel(a, b, vectorTol) && Math.Abs(GePlanes.Distance(GeQ(a), GePlanes.OriginOf(GeQ(b)))) <= pointTol;
    }

    internal static bool GeLineOnPlane(void* line, void* plane, double vectorTol, double pointTol)
    {
        return GeLineParallelToPlane(line, plane, vectorTol) && Math.Abs(GePlanes.Distance(GeQ(plane), GeQ(line).Get<Point3d>(GeCurves.Origin))) <= pointTol;
    }

    internal static bool GeLinesColinear(void* a, void* b, double vectorTol, double pointTol)
    {
        return GeLinesParallel(a, b, vectorTol) && GeIsOnUnbounded(a, GeQ(b).Get<Point3d>(GeCurves.Origin), pointTol);
    }

    private static bool GeIsOnUnbounded(void* line, Point3d point, double tol)
    {
        Point3d o = GeQ(line).Get<Point3d>(GeCurves.Origin);
        Vector3d d = GeDir(line).GetNormal();
        Vector3d w = point - o;
        return (w - d * w.DotProduct(d)).Length <= tol;
    }

    // Where a linear entity meets a plane: none when parallel or outside the entity's interval.
    internal static Point3d[] GeIntersectLinePlane(void* line, void* plane, double tol)
    {
        NativeState l = GeQ(line), pl = GeQ(plane);
        Vector3d n = GePlanes.NormalOf(pl), d = GeDir(line);
        double dn = d.DotProduct(n);
        if (Math.Abs(dn) <= 1e-12)
            return new Point3d[0];
        double t = (GePlanes.OriginOf(pl) - l.Get<Point3d>(GeCurves.Origin)).DotProduct(n) / dn;
        if (!GeCurveIsOnParameter(line, t, 0))
            return new Point3d[0];
        return new[] { l.Get<Point3d>(GeCurves.Origin) + d * t };
    }

    // Where two linear entities meet: the point where they come within the tolerance, inside both
    // intervals; none for parallel entities.
    internal static Point3d[] GeIntersectLines(void* a, void* b, double vectorTol, double pointTol)
    {
        Point3d o1 = GeQ(a).Get<Point3d>(GeCurves.Origin), o2 = GeQ(b).Get<Point3d>(GeCurves.Origin);
        Vector3d d1 = GeDir(a), d2 = GeDir(b);
        if (GeParallel(d1, d2, vectorTol))
            return new Point3d[0];
        // Closest points of the two carrying lines.
        Vector3d w = o1 - o2;
        double aa = d1.DotProduct(d1), bb = d1.DotProduct(d2), cc = d2.DotProduct(d2), dd = d1.DotProduct(w), ee = d2.DotProduct(w);
        double den = aa * cc - bb * bb;
        double t1 = (bb * ee - cc * dd) / den, t2 = (aa * ee - bb * dd) / den;
        Point3d p1 = o1 + d1 * t1, p2 = o2 + d2 * t2;
        if (p1.DistanceTo(p2) > pointTol || !GeCurveIsOnParameter(a, t1, 0) || !GeCurveIsOnParameter(b, t2, 0))
            return new Point3d[0];
        return new[] { p1 };
    }

    // Inside an arc's circle: in its plane and nearer the center than the radius.
    internal static bool GeArcIsInside(void* arc, Point3d point, double tol)
    {
        NativeState s = GeQ(arc);
        Point3d c = s.Get<Point3d>(GeCurves.Center);
        Vector3d n = s.Get<Vector3d>(GeCurves.Normal);
        return Math.Abs((point - c).DotProduct(n)) <= tol && point.DistanceTo(c) < s.Get<double>(GeCurves.Radius) - tol;
    }

    // Inside an ellipse: (x/a)^2 + (y/b)^2 < 1 in the ellipse's axes.
    internal static bool GeEllipseIsInside(void* ellipse, Point3d point, double tol)
    {
        NativeState s = GeQ(ellipse);
        double a = s.Get<double>("Ellipse.MajorRadius"), b = s.Get<double>("Ellipse.MinorRadius");
        if (a <= tol || b <= tol)
            return false;
        Vector3d u = s.Get("Ellipse.MajorAxis", Vector3d.XAxis).GetNormal();
        Vector3d v = Vector3d.ZAxis.CrossProduct(u);
        Vector3d w = point - s.Get("Ellipse.Center", Point3d.Origin);
        double x = w.DotProduct(u) / a, y = w.DotProduct(v) / b;
        return x * x + y * y < 1;
    }

    internal static bool GeEllipseIsCircular(void* ellipse, double tol)
    {
        NativeState s = GeQ(ellipse);
        return Math.Abs(s.Get<double>("Ellipse.MajorRadius") - s.Get<double>("Ellipse.MinorRadius")) <= tol;
    }

    // A point on a curve is singular where the curve's first derivative vanishes.
    internal static bool GePointOnCurveIsSingular(void* point, double tol, out bool singular)
    {
        NativeState s = GeQ(point);
        singular = false;
        IntPtr curve = s.Get<IntPtr>(GePoints.Curve);
        Vector3d tangent;
        if (curve == IntPtr.Zero || !GeCurves.TryTangent(GeQ(curve.ToPointer()), s.Get<double>(GePoints.Parameter), out tangent))
            return false;
        singular = tangent.Length <= tol;
        return true;
    }

    // Continuity at a knot: the degree less the knot's multiplicity.
    internal static int GeSplineContinuityAtKnot(void* spline, int index, double tol)
    {
        double[] knots = GeQ(spline).Get("Spline.Knots", new double[0]);
        if (index < 0 || index >= knots.Length)
            return -1;
        int multiplicity = 0;
        foreach (double k in knots)
            if (Math.Abs(k - knots[index]) <= tol)
                multiplicity++;
        return GeQ(spline).Get<int>("Spline.Degree") - multiplicity;
    }

    // C1 discontinuities: the inner knots whose multiplicity reaches the degree.
    internal static double[] GeSplineC1Discontinuities(void* spline, double tol)
    {
        NativeState s = GeQ(spline);
        double[] knots = s.Get("Spline.Knots", new double[0]);
        int degree = s.Get<int>("Spline.Degree");
        var result = new List<double>();
        for (int i = degree + 1; i < knots.Length - degree - 1; i++)
        {
            if (result.Count > 0 && Math.Abs(result[result.Count - 1] - knots[i]) <= tol)
                continue;
            if (GeSplineContinuityAtKnot(spline, i, tol) < 1)
                result.Add(knots[i]);
        }
        return result.ToArray();
    }

    // Spline fitting, G1 analysis: beyond plain bookkeeping.
    internal static bool GeSplineFit(void* spline) => false;

    internal static void GeNurbSurfaceSet(AcGeNurbSurface* p, int degreeU, int degreeV, int propsU, int propsV, int countU, int countV, Point3d[] points, double[] weights, double[] knotsU, double[] knotsV)
    {
        NativeState s = GeQ(p);
        s.Set("Nurb.DegreeU", degreeU);
        s.Set("Nurb.DegreeV", degreeV);
        s.Set("Nurb.PropsU", propsU);
        s.Set("Nurb.PropsV", propsV);
        s.Set("Nurb.CountU", countU);
        s.Set("Nurb.CountV", countV);
        s.Set("Nurb.ControlPoints", points);
        s.Set("Nurb.Weights", weights);
        s.Set("Nurb.KnotsU", knotsU);
        s.Set("Nurb.KnotsV", knotsV);
    }

    internal static void GeSurfSurfIntSet(AcGeSurfSurfInt* p, AcGeSurface* surface1, AcGeSurface* surface2)
    {
        GeQ(p).Set("SurfInt.Surface1", new IntPtr(surface1));
        GeQ(p).Set("SurfInt.Surface2", new IntPtr(surface2));
    }

    internal static bool GeSurfaceIsClosed(void* p, double tol, bool inV) => GeSurfaces.IsFullTurn(GeQ(p), "U", tol) && (!inV || GeSurfaces.IsFullTurn(GeQ(p), "V", tol));

    // Making an entity from managed arguments.
    internal static IntPtr GeNewArc(string className, Point3d center, Vector3d normal, Vector3d refVec, double radius, double start, double end)
    {
        IntPtr p = GeObjects.New(className);
        GeCurves.SetArc(GeQ(p.ToPointer()), center, normal, refVec, radius, start, end);
        return p;
    }

    internal static IntPtr GeNewPlane(Point3d origin, Vector3d normal)
    {
        IntPtr p = GeObjects.New("AcGePlane");
        GePlanes.Set(GeQ(p.ToPointer()), origin, normal);
        return p;
    }

    internal static Point3d GeLineOrigin(void* p) => GeQ(p).Get<Point3d>(GeCurves.Origin);
    internal static Vector3d GeLineDirection(void* p) => GeQ(p).Get<Vector3d>(GeCurves.Direction);
}
