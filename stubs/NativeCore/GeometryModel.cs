// Stand-in for the CAD host's native core (README, "Stand-ins"): the native geometry library
// (AcGe) as plain bookkeeping and math. It holds the kinds of native geometry objects (AcGe.EntityId
// and the class tree that isKindOf walks), the enums the wrappers cast to, how a native geometry
// object is made, copied and freed, and the evaluation of the curves whose defining data is plain
// (lines, segments, rays, circular arcs): a point at a parameter, the interval, the closest point,
// lengths. Other curve kinds (splines, ellipses, composites, offsets) answer failure there.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using NativeCore;

/// <summary>The static side of the native geometry library: its enums and free functions.</summary>
internal static unsafe partial class AcGe
{
    /// <summary>
    /// The kind of a native geometry object. Callers spell some kinds in more than one way
    /// (kLine3d and Type_Line3d, kCircArc2d and CircularArc2d...): the aliases equal one value.
    /// </summary>
    internal enum EntityId
    {
        kEntity2d, kEntity3d, kPointEnt2d, kPointEnt3d, kPosition2d, kPosition3d, kPointOnCurve2d,
        kPointOnCurve3d, kPointOnSurface, kBoundedPlane, kCircArc2d, kCircArc3d, kCurve2d, kCurve3d,
        kEllipArc2d, kEllipArc3d, kLine2d, kLine3d, kLinearEnt2d, kLinearEnt3d, kLineSeg2d, kLineSeg3d,
        kPlanarEnt, kPlane, kRay2d, kRay3d, kSurface, kSphere, kCylinder, kTorus, kCone, kSplineEnt2d,
        kPolyline2d, kNurbCurve2d, kCubicSplineCurve2d, kSplineEnt3d, kPolyline3d, kNurbCurve3d,
        kCubicSplineCurve3d, kCompositeCrv2d, kCompositeCrv3d, kExternalSurface, kNurbSurface,
        kOffsetSurface, kExternalCurve3d, kExternalCurve2d, kCurveCurveInt2d, kCurveCurveInt3d,
        kBoundBlock2d, kBoundBlock3d, kOrientedBoundBlock3d, kOffsetCurve2d, kOffsetCurve3d,
        kClipBoundary2d, kSurfaceSurfaceInt,

        Type_Line3d = kLine3d,
        Curve2d = kCurve2d,
        Point2d = kPointEnt2d,
        LinearEntity2d = kLinearEnt2d,
        SplineEntity2d = kSplineEnt2d,
        CircularArc2d = kCircArc2d,
        EllipticalArc2d = kEllipArc2d,
        CompositeCurve2d = kCompositeCrv2d,
        ExternalCurve2d = kExternalCurve2d,
        OffsetCurve2d = kOffsetCurve2d,
        ConstructionCurveIntersector2d = kCurveCurveInt2d,
        ConstructionBoundBlock2d = kBoundBlock2d,
        ClipBoundary2d = kClipBoundary2d,
    }

    /// <summary>Same values as the managed ExternalEntityKind, which the wrappers cast to.</summary>
    internal enum ExternalEntityKind
    {
        kAcisEntity = 0,
        kExternalEntityUndefined = 1,
    }

    /// <summary>Same values as the managed KnotParameterizationEnum.</summary>
    internal enum KnotParameterization
    {
        kChord = 0,
        kSqrtChord = 1,
        kUniform = 2,
        kCustomParameterization = 15,
        kNotDefinedParameterization = 16,
    }
}

namespace NativeCore
{
    /// <summary>Native geometry objects: their kinds, making, copying and freeing.</summary>
    internal static unsafe class GeObjects
    {
        // Native class name -> (kind, parent class name).
        private static readonly Dictionary<string, KeyValuePair<AcGe.EntityId, string>> s_kinds =
            new Dictionary<string, KeyValuePair<AcGe.EntityId, string>>();
        private static readonly Dictionary<AcGe.EntityId, string> s_names = new Dictionary<AcGe.EntityId, string>();

        static GeObjects()
        {
            Kind("AcGeEntity3d", AcGe.EntityId.kEntity3d, null);
            Kind("AcGeCurve3d", AcGe.EntityId.kCurve3d, "AcGeEntity3d");
            Kind("AcGeLinearEnt3d", AcGe.EntityId.kLinearEnt3d, "AcGeCurve3d");
            Kind("AcGeLine3d", AcGe.EntityId.kLine3d, "AcGeLinearEnt3d");
            Kind("AcGeLineSeg3d", AcGe.EntityId.kLineSeg3d, "AcGeLinearEnt3d");
            Kind("AcGeRay3d", AcGe.EntityId.kRay3d, "AcGeLinearEnt3d");
            Kind("AcGeCircArc3d", AcGe.EntityId.kCircArc3d, "AcGeCurve3d");
            Kind("AcGeEllipArc3d", AcGe.EntityId.kEllipArc3d, "AcGeCurve3d");
            Kind("AcGeSplineEnt3d", AcGe.EntityId.kSplineEnt3d, "AcGeCurve3d");
            Kind("AcGeCubicSplineCurve3d", AcGe.EntityId.kCubicSplineCurve3d, "AcGeSplineEnt3d");
            Kind("AcGeNurbCurve3d", AcGe.EntityId.kNurbCurve3d, "AcGeSplineEnt3d");
            Kind("AcGeCompositeCurve3d", AcGe.EntityId.kCompositeCrv3d, "AcGeCurve3d");
            Kind("AcGeExternalCurve3d", AcGe.EntityId.kExternalCurve3d, "AcGeCurve3d");
            Kind("AcGeOffsetCurve3d", AcGe.EntityId.kOffsetCurve3d, "AcGeCurve3d");
            Kind("AcGePointEnt3d", AcGe.EntityId.kPointEnt3d, "AcGeEntity3d");
            Kind("AcGePosition3d", AcGe.EntityId.kPosition3d, "AcGePointEnt3d");
            Kind("AcGePointOnCurve3d", AcGe.EntityId.kPointOnCurve3d, "AcGePointEnt3d");
            Kind("AcGePointOnSurface", AcGe.EntityId.kPointOnSurface, "AcGePointEnt3d");
            Kind("AcGeSurface", AcGe.EntityId.kSurface, "AcGeEntity3d");
            Kind("AcGePlanarEnt", AcGe.EntityId.kPlanarEnt, "AcGeSurface");
            Kind("AcGePlane", AcGe.EntityId.kPlane, "AcGePlanarEnt");
            Kind("AcGeBoundedPlane", AcGe.EntityId.kBoundedPlane, "AcGePlanarEnt");
            Kind("AcGeSphere", AcGe.EntityId.kSphere, "AcGeSurface");
            Kind("AcGeCone", AcGe.EntityId.kCone, "AcGeSurface");
            Kind("AcGeTorus", AcGe.EntityId.kTorus, "AcGeSurface");
            Kind("AcGeNurbSurface", AcGe.EntityId.kNurbSurface, "AcGeSurface");
            Kind("AcGeOffsetSurface", AcGe.EntityId.kOffsetSurface, "AcGeSurface");
            Kind("AcGeBoundBlock3d", AcGe.EntityId.kBoundBlock3d, "AcGeEntity3d");
            Kind("AcGeSurfSurfInt", AcGe.EntityId.kSurfaceSurfaceInt, "AcGeEntity3d");

            Kind("AcGeEntity2d", AcGe.EntityId.kEntity2d, null);
            Kind("AcGeCurve2d", AcGe.EntityId.kCurve2d, "AcGeEntity2d");
            Kind("AcGeLinearEnt2d", AcGe.EntityId.kLinearEnt2d, "AcGeCurve2d");
            Kind("AcGeLine2d", AcGe.EntityId.kLine2d, "AcGeLinearEnt2d");
            Kind("AcGeLineSeg2d", AcGe.EntityId.kLineSeg2d, "AcGeLinearEnt2d");
            Kind("AcGeRay2d", AcGe.EntityId.kRay2d, "AcGeLinearEnt2d");
            Kind("AcGeCircArc2d", AcGe.EntityId.kCircArc2d, "AcGeCurve2d");
            Kind("AcGeEllipArc2d", AcGe.EntityId.kEllipArc2d, "AcGeCurve2d");
            Kind("AcGeSplineEnt2d", AcGe.EntityId.kSplineEnt2d, "AcGeCurve2d");
            Kind("AcGePolyline2d", AcGe.EntityId.kPolyline2d, "AcGeSplineEnt2d");
            Kind("AcGeCubicSplineCurve2d", AcGe.EntityId.kCubicSplineCurve2d, "AcGeSplineEnt2d");
            Kind("AcGeNurbCurve2d", AcGe.EntityId.kNurbCurve2d, "AcGeSplineEnt2d");
            Kind("AcGeCompositeCurve2d", AcGe.EntityId.kCompositeCrv2d, "AcGeCurve2d");
            Kind("AcGeExternalCurve2d", AcGe.EntityId.kExternalCurve2d, "AcGeCurve2d");
            Kind("AcGeOffsetCurve2d", AcGe.EntityId.kOffsetCurve2d, "AcGeCurve2d");
            Kind("AcGePointEnt2d", AcGe.EntityId.kPointEnt2d, "AcGeEntity2d");
            Kind("AcGePosition2d", AcGe.EntityId.kPosition2d, "AcGePointEnt2d");
            Kind("AcGePointOnCurve2d", AcGe.EntityId.kPointOnCurve2d, "AcGePointEnt2d");
            Kind("AcGeBoundBlock2d", AcGe.EntityId.kBoundBlock2d, "AcGeEntity2d");
            Kind("AcGeClipBoundary2d", AcGe.EntityId.kClipBoundary2d, "AcGeEntity2d");
            Kind("AcGeCurveCurveInt2d", AcGe.EntityId.kCurveCurveInt2d, "AcGeEntity2d");
        }

        private static void Kind(string name, AcGe.EntityId id, string parent)
        {
            s_kinds[name] = new KeyValuePair<AcGe.EntityId, string>(id, parent);
            s_names[id] = name;
        }

        public static NativeState S(void* p) => NativeHeap.State(p);

        /// <summary>The native class that makes objects of a kind.</summary>
        public static string ClassOf(AcGe.EntityId id) => s_names[id];

        /// <summary>The exact kind of a native geometry object, read from its native class.</summary>
        public static AcGe.EntityId TypeOf(void* p)
        {
            KeyValuePair<AcGe.EntityId, string> kind;
            if (!s_kinds.TryGetValue(S(p).ClassName ?? "", out kind))
                throw new InvalidOperationException("not a native geometry object: " + S(p).ClassName);
            return kind.Key;
        }

        /// <summary>True when the object's class is the kind asked for or derives from it.</summary>
        public static bool IsKindOf(void* p, AcGe.EntityId id)
        {
            string name = S(p).ClassName;
            KeyValuePair<AcGe.EntityId, string> kind;
            while (name != null && s_kinds.TryGetValue(name, out kind))
            {
                if (kind.Key == id)
                    return true;
                name = kind.Value;
            }
            return false;
        }

        /// <summary>A new native object of a native class, with its defining data as given.</summary>
        public static IntPtr New(string className)
        {
            return NativeHeap.New(className);
        }

        /// <summary>A new native object of the same class holding the same data.</summary>
        public static IntPtr Copy(void* p)
        {
            NativeState source = S(p), copy = new NativeState();
            foreach (KeyValuePair<string, object> prop in source.Props)
                copy.Props[prop.Key] = prop.Value;
            return NativeHeap.New(source.ClassName, copy);
        }
    }

    /// <summary>
    /// The curves whose defining data is plain, evaluated with plain math. A 2d curve keeps its data
    /// as 3d points and vectors with z = 0. Each function answers false for a curve kind it can't
    /// evaluate (splines, ellipses, composites, offsets, external curves).
    /// </summary>
    internal static unsafe class GeCurves
    {
        // Linear entities: point(t) = Origin + t * Direction.
        public const string Origin = "Line.Origin";
        public const string Direction = "Line.Direction";
        // Circular arcs: point(a) = Center + Radius * (cos a * RefVec + sin a * (Normal x RefVec)).
        public const string Center = "Arc.Center";
        public const string Normal = "Arc.Normal";
        public const string RefVec = "Arc.RefVec";
        public const string Radius = "Arc.Radius";
        public const string StartAngle = "Arc.StartAngle";
        public const string EndAngle = "Arc.EndAngle";
        // An interval set on the curve (SetInterval), which overrides the natural one.
        public const string Lower = "Curve.Lower";
        public const string Upper = "Curve.Upper";

        public static bool IsLinear(NativeState s) => s.Props.ContainsKey(Direction);
        public static bool IsArc(NativeState s) => s.Props.ContainsKey(Radius);

        public static void SetLine(NativeState s, Point3d origin, Vector3d direction)
        {
            s.Set(Origin, origin);
            s.Set(Direction, direction);
            s.Props.Remove(Lower);
            s.Props.Remove(Upper);
        }

        public static void SetArc(NativeState s, Point3d center, Vector3d normal, Vector3d refVec, double radius, double start, double end)
        {
            Vector3d n = normal.GetNormal();
            // The reference vector is made perpendicular to the normal.
            Vector3d r = refVec - n * refVec.DotProduct(n);
            if (r.Length < 1e-12)
                r = Perpendicular(n);
            s.Set(Center, center);
            s.Set(Normal, n);
            s.Set(RefVec, r.GetNormal());
            s.Set(Radius, radius);
            s.Set(StartAngle, start);
            s.Set(EndAngle, end);
        }

        /// <summary>A unit vector perpendicular to n (the arbitrary-axis choice).</summary>
        public static Vector3d Perpendicular(Vector3d n)
        {
            Vector3d axis = Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis : Vector3d.ZAxis;
            return axis.CrossProduct(n).GetNormal();
        }

        /// <summary>The parameter range: natural for the kind, or the one set on the curve.</summary>
        public static bool TryInterval(NativeState s, out bool below, out double lower, out bool above, out double upper)
        {
            below = above = false;
            lower = upper = 0;
            if (s.Props.ContainsKey(Lower))
            {
                below = above = true;
                lower = s.Get<double>(Lower);
                upper = s.Get<double>(Upper);
                return true;
            }
            if (IsArc(s))
            {
                below = above = true;
                lower = s.Get<double>(StartAngle);
                upper = s.Get<double>(EndAngle);
                return true;
            }
            if (!IsLinear(s))
                return false;
            string cls = s.ClassName;
            if (cls.StartsWith("AcGeLineSeg"))
            {
                below = above = true;
                upper = 1;
            }
            else if (cls.StartsWith("AcGeRay"))
                below = true;
            return true;
        }

        /// <summary>Sets the parameter range; an arc takes it as its start and end angles.</summary>
        public static bool SetInterval(NativeState s, double lower, double upper)
        {
            if (IsArc(s))
            {
                s.Set(StartAngle, lower);
                s.Set(EndAngle, upper);
                return true;
            }
            if (!IsLinear(s))
                return false;
            s.Set(Lower, lower);
            s.Set(Upper, upper);
            return true;
        }

        public static bool TryEval(NativeState s, double t, out Point3d point)
        {
            point = Point3d.Origin;
            if (IsLinear(s))
            {
                point = s.Get<Point3d>(Origin) + s.Get<Vector3d>(Direction) * t;
                return true;
            }
            if (IsArc(s))
            {
                Vector3d u = s.Get<Vector3d>(RefVec), v = s.Get<Vector3d>(Normal).CrossProduct(u);
                point = s.Get<Point3d>(Center) + (u * Math.Cos(t) + v * Math.Sin(t)) * s.Get<double>(Radius);
                return true;
            }
            return false;
        }

        /// <summary>The first derivative at a parameter.</summary>
        public static bool TryTangent(NativeState s, double t, out Vector3d tangent)
        {
            tangent = new Vector3d();
            if (IsLinear(s))
            {
                tangent = s.Get<Vector3d>(Direction);
                return true;
            }
            if (IsArc(s))
            {
                Vector3d u = s.Get<Vector3d>(RefVec), v = s.Get<Vector3d>(Normal).CrossProduct(u);
                tangent = (v * Math.Cos(t) - u * Math.Sin(t)) * s.Get<double>(Radius);
                return true;
            }
            return false;
        }

        private static double Clamp(NativeState s, double t)
        {
            bool below, above;
            double lower, upper;
            TryInterval(s, out below, out lower, out above, out upper);
            if (below && t < lower)
                t = lower;
            if (above && t > upper)
                t = upper;
            return t;
        }

        /// <summary>The parameter of the curve point closest to a point.</summary>
        public static bool TryClosestParameter(NativeState s, Point3d point, out double t)
        {
            t = 0;
            if (IsLinear(s))
            {
                Vector3d d = s.Get<Vector3d>(Direction);
                double dd = d.DotProduct(d);
                t = dd == 0 ? 0 : Clamp(s, (point - s.Get<Point3d>(Origin)).DotProduct(d) / dd);
                return true;
            }
            if (IsArc(s))
            {
                Vector3d u = s.Get<Vector3d>(RefVec), v = s.Get<Vector3d>(Normal).CrossProduct(u);
                Vector3d w = point - s.Get<Point3d>(Center);
                double start = s.Get<double>(StartAngle), end = s.Get<double>(EndAngle);
                double a = Math.Atan2(w.DotProduct(v), w.DotProduct(u));
                // The angle is taken into [start, start + 2pi); past the end, the nearer end wins.
                while (a < start)
                    a += 2 * Math.PI;
                while (a >= start + 2 * Math.PI)
                    a -= 2 * Math.PI;
                if (a > end)
                {
                    Point3d ps, pe;
                    TryEval(s, start, out ps);
                    TryEval(s, end, out pe);
                    a = point.DistanceTo(ps) <= point.DistanceTo(pe) ? start : end;
                }
                t = a;
                return true;
            }
            return false;
        }

        /// <summary>The length of the curve between two parameters.</summary>
        public static bool TryLength(NativeState s, double from, double to, out double length)
        {
            length = 0;
            if (IsLinear(s))
            {
                length = Math.Abs(to - from) * s.Get<Vector3d>(Direction).Length;
                return true;
            }
            if (IsArc(s))
            {
                length = Math.Abs(to - from) * s.Get<double>(Radius);
                return true;
            }
            return false;
        }

        /// <summary>The parameter at a length from a datum parameter, forwards or backwards.</summary>
        public static bool TryParameterAtLength(NativeState s, double datum, double length, bool forward, out double t)
        {
            t = datum;
            double speed;
            if (IsLinear(s))
                speed = s.Get<Vector3d>(Direction).Length;
            else if (IsArc(s))
                speed = s.Get<double>(Radius);
            else
                return false;
            if (speed == 0)
                return false;
            t = datum + (forward ? length : -length) / speed;
            return true;
        }

        /// <summary>Both ends of a bounded curve coincide.</summary>
        public static bool TryIsClosed(NativeState s, double tol, out bool closed)
        {
            closed = false;
            bool below, above;
            double lower, upper;
            if (!TryInterval(s, out below, out lower, out above, out upper))
                return false;
            if (!below || !above)
                return true;
            Point3d a, b;
            TryEval(s, lower, out a);
            TryEval(s, upper, out b);
            closed = a.DistanceTo(b) <= tol;
            return true;
        }

        /// <summary>A curve with the same points, running the other way: the parameter is negated
        /// for a linear entity; an arc turns its normal over.</summary>
        public static bool Reverse(NativeState s)
        {
            if (IsLinear(s))
            {
                bool below, above;
                double lower, upper;
                TryInterval(s, out below, out lower, out above, out upper);
                Point3d origin = s.Get<Point3d>(Origin);
                Vector3d d = s.Get<Vector3d>(Direction);
                if (below && above)
                {
                    // A bounded entity keeps its range: it starts where it ended.
                    Point3d start;
                    TryEval(s, upper, out start);
                    SetLine(s, start + d * lower, -d);
                    if (s.ClassName.StartsWith("AcGeLineSeg") && lower == 0 && upper == 1)
                        return true;
                    SetInterval(s, lower, upper);
                    return true;
                }
                if (s.ClassName.StartsWith("AcGeRay"))
                    return false;
                SetLine(s, origin, -d);
                return true;
            }
            if (IsArc(s))
            {
                // Mirrored in the plane of normal and reference vector: angle a becomes -a.
                double start = s.Get<double>(StartAngle), end = s.Get<double>(EndAngle);
                s.Set(Normal, -s.Get<Vector3d>(Normal));
                s.Set(StartAngle, -end);
                s.Set(EndAngle, -start);
                return true;
            }
            return false;
        }

        public static Point3d To3d(Point2d p) => new Point3d(p.X, p.Y, 0);
        public static Vector3d To3d(Vector2d v) => new Vector3d(v.X, v.Y, 0);
        public static Point2d To2d(Point3d p) => new Point2d(p.X, p.Y);
        public static Vector2d To2d(Vector3d v) => new Vector2d(v.X, v.Y);
    }

    /// <summary>Keys of the point entities: a position, or a parameter on a curve.</summary>
    internal static class GePoints
    {
        public const string Point = "Position.Point";
        public const string Curve = "PointOnCurve.Curve";
        public const string Parameter = "PointOnCurve.Parameter";
    }

    /// <summary>Planes: an origin and a unit normal.</summary>
    internal static class GePlanes
    {
        public const string Origin = "Plane.Origin";
        public const string Normal = "Plane.Normal";

        public static void Set(NativeState s, Point3d origin, Vector3d normal)
        {
            s.Set(Origin, origin);
            s.Set(Normal, normal.GetNormal());
        }

        public static Point3d OriginOf(NativeState s) => s.Get(Origin, Point3d.Origin);
        public static Vector3d NormalOf(NativeState s) => s.Get(Normal, Vector3d.ZAxis);

        /// <summary>Signed distance of a point from the plane, along its normal.</summary>
        public static double Distance(NativeState s, Point3d point) => (point - OriginOf(s)).DotProduct(NormalOf(s));
    }

    /// <summary>Surfaces of revolution: their angle ranges in u and v.</summary>
    internal static class GeSurfaces
    {
        public static void SetAngles(NativeState s, string direction, double start, double end)
        {
            s.Set("Surface." + direction + "Start", start);
            s.Set("Surface." + direction + "End", end);
        }

        /// <summary>Closed in a direction: its angle range makes a full turn (the default).</summary>
        public static bool IsFullTurn(NativeState s, string direction, double tol)
        {
            if (!s.Props.ContainsKey("Surface." + direction + "Start"))
                return true;
            return Math.Abs(s.Get<double>("Surface." + direction + "End") - s.Get<double>("Surface." + direction + "Start")) >= 2 * Math.PI - tol;
        }
    }

    /// <summary>
    /// Reflections of an object's defining data. Every point and vector of the state is reflected;
    /// a reflection turns an arc's sense, so its normal is turned over too (the arc keeps its
    /// points). Kinds whose data is not points and vectors (splines) keep their control data.
    /// </summary>
    internal static class GeTransforms
    {
        public static void Mirror(NativeState entity, NativeState plane)
        {
            Point3d o = GePlanes.OriginOf(plane);
            Vector3d n = GePlanes.NormalOf(plane);
            Reflect(entity, p => p - n * (2 * (p - o).DotProduct(n)), v => v - n * (2 * v.DotProduct(n)));
        }

        public static void MirrorInLine(NativeState entity, NativeState line)
        {
            Point3d o = line.Get<Point3d>(GeCurves.Origin);
            Vector3d d = line.Get<Vector3d>(GeCurves.Direction).GetNormal();
            Reflect(entity, p => o + d * (2 * (p - o).DotProduct(d)) - (p - o), v => d * (2 * v.DotProduct(d)) - v);
        }

        private static void Reflect(NativeState s, Func<Point3d, Point3d> point, Func<Vector3d, Vector3d> vector)
        {
            foreach (string key in new List<string>(s.Props.Keys))
            {
                object value = s.Props[key];
                if (value is Point3d)
                    s.Props[key] = point((Point3d)value);
                else if (value is Vector3d)
                    s.Props[key] = vector((Vector3d)value);
            }
            if (GeCurves.IsArc(s))
                s.Set(GeCurves.Normal, -s.Get<Vector3d>(GeCurves.Normal));
        }
    }

    /// <summary>
    /// Fills a managed collection through its native array: the collection's GetImpObj leaves a
    /// reference to itself in its block's state.
    /// </summary>
    internal static unsafe class GeArrays
    {
        public const string Wrapper = "Array.Wrapper";

        public static void Fill(void* array, Point3d[] values)
        {
            ((Point3dCollection)NativeHeap.State(array).Get<object>(Wrapper)).SetInternalArray((Point3d[])values.Clone(), values.Length);
        }

        public static void Fill(void* array, double[] values)
        {
            ((KnotCollection)NativeHeap.State(array).Get<object>(Wrapper)).SetInternalArray((double[])values.Clone(), values.Length);
        }
    }
}
