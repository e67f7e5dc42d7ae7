// Stand-in for the CAD host's native core (README, "Stand-ins"): the native halves of the 3d
// geometry wrappers: their constructors, which make the native object from managed arguments, and
// the tolerance-taking members that the wrappers' other members call, each a call into the native
// geometry queries (GeometryQueries.cs). A query that the stand-in can't answer raises
// NotApplicable through Interop.CheckBool.
using System;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract partial class Entity3d
    {
        internal static unsafe void delete(void* p, ulong size) => NativeHeap.Delete(p);

        public unsafe bool IsEqualTo(Entity3d entity, Tolerance tolerance)
        {
            bool result = Module1.GeIsEqualTo(GetImpObj(), entity.GetImpObj(), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsOn(Point3d point, Tolerance tolerance)
        {
            bool result = Module1.GeIsOn(GetImpObj(), point, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }
    }

    public abstract partial class Curve3d
    {
        private unsafe double ClosestParameter(Point3d point)
        {
            double t;
            Interop.CheckBool(Module1.GeCurveClosestParameter(GetImpObj(), point, out t));
            return t;
        }

        /// <summary>
        /// The tolerance argument is ignored in this stub, while AutoCAD's own overload passes it
        /// to the native distance query.
        /// </summary>
        public unsafe double GetDistanceTo(Point3d point, Tolerance tolerance)
        {
            double distance;
            Interop.CheckBool(Module1.GeCurveDistanceTo(GetImpObj(), point, out distance));
            GC.KeepAlive(this);
            return distance;
        }

        /// <summary>
        /// Returns NaN whenever the check does not throw and ignores the tolerance, unlike AutoCAD,
        /// which returns the distance between the two curves.
        /// </summary>
        public unsafe double GetDistanceTo(Curve3d curve, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), curve.GetImpObj()));
            return double.NaN;
        }

        /// <summary>The point of this curve nearest the point; it refers to this curve.</summary>
        public unsafe PointOnCurve3d GetClosestPointTo(Point3d point, Tolerance tolerance)
        {
            PointOnCurve3d result = PointOnCurve3d.Create(Module1.GeNewPointOnCurve(GetImpObj(), ClosestParameter(point), false), true);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns null whenever the check does not throw, unlike AutoCAD, which returns the
        /// closest points, one on each curve; the tolerance is ignored.
        /// </summary>
        public unsafe PointOnCurve3d[] GetClosestPointTo(Curve3d curve, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), curve.GetImpObj()));
            return null;
        }

        public unsafe PointOnCurve3d[] GetProjectedClosestPointTo(Curve3d curve, Vector3d projectDirection, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), curve.GetImpObj()));
            return null;
        }

        public unsafe PointOnCurve3d GetProjectedClosestPointTo(Point3d point, Vector3d projectDirection, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), null));
            return null;
        }

        /// <summary>For a line or an arc, the foot of the normal from the point.</summary>
        public PointOnCurve3d GetNormalPoint(Point3d point, Tolerance tolerance)
        {
            return GetClosestPointTo(point, tolerance);
        }

        public unsafe Entity3d GetProjectedEntity(Plane projectionPlane, Vector3d projectDirection, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), projectionPlane.GetImpObj()));
            return null;
        }

        public unsafe Entity3d GetOrthoProjectEntity(Plane projectionPlane, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), projectionPlane.GetImpObj()));
            return null;
        }

        public unsafe bool IsOn(double value, Tolerance tolerance)
        {
            bool result = Module1.GeCurveIsOnParameter(GetImpObj(), value, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsOn(Point3d point, out double value, Tolerance tolerance)
        {
            value = 0;
            Point3d at;
            if (!Module1.GeCurveClosestParameter(GetImpObj(), point, out value) || !Module1.GeCurveEvaluate(GetImpObj(), value, out at))
                return false;
            GC.KeepAlive(this);
            return at.DistanceTo(point) <= tolerance.EqualPoint;
        }

        public double GetParameterOf(Point3d point, Tolerance tolerance)
        {
            double t = ClosestParameter(point);
            GC.KeepAlive(this);
            return t;
        }

        public unsafe Curve3d[] GetTrimmedOffset(double distance, Vector3d planeNormal, OffsetCurveExtensionType extensionType, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), null));
            return null;
        }

        public unsafe bool IsClosed(Tolerance tolerance)
        {
            bool closed;
            Interop.CheckBool(Module1.GeCurveIsClosed(GetImpObj(), tolerance.EqualPoint, out closed));
            GC.KeepAlive(this);
            return closed;
        }

        /// <summary>
        /// The tolerance is ignored here, unlike AutoCAD; when the curve is not planar, the plane
        /// made for the native call is disposed and the out argument becomes null.
        /// </summary>
        public unsafe bool IsPlanar(out Plane plane, Tolerance tolerance)
        {
            plane = new Plane();
            if (Module1.GeCurveIsPlanar(GetImpObj(), plane.GetImpObj()))
                return true;
            plane.Dispose();
            plane = null;
            return false;
        }

        /// <summary>
        /// The tolerance is ignored in this stub, while AutoCAD uses it to decide whether the curve
        /// is linear.
        /// </summary>
        public unsafe bool IsLinear(out Line3d line, Tolerance tolerance)
        {
            Point3d origin;
            Vector3d direction;
            line = Module1.GeCurveIsLinear(GetImpObj(), out origin, out direction) ? new Line3d(origin, direction) : null;
            GC.KeepAlive(this);
            return line != null;
        }

        /// <summary>
        /// The out plane is always null here, even when true is returned, unlike AutoCAD, which
        /// gives the common plane. The tolerance is ignored, and the result is not passed through
        /// CheckBool.
        /// </summary>
        public unsafe bool IsCoplanarWith(Curve3d curve3d, out Plane plane, Tolerance tolerance)
        {
            plane = null;
            return Module1.GeCurveCurveQuery(GetImpObj(), curve3d.GetImpObj());
        }

        public unsafe bool IsDegenerate(out Entity3d result, Tolerance tolerance)
        {
            bool degenerate;
            Point3d point;
            Interop.CheckBool(Module1.GeCurveIsDegenerate(GetImpObj(), tolerance.EqualPoint, out degenerate, out point));
            result = degenerate ? Position3d.Create(Module1.GeNewPosition(point, false), true) : null;
            GC.KeepAlive(this);
            return degenerate;
        }

        /// <summary>
        /// The tolerance is ignored in this stub, unlike AutoCAD, which uses it for the area
        /// computation.
        /// </summary>
        public unsafe double GetArea(double startParameter, double endParameter, Tolerance tolerance)
        {
            double area;
            Interop.CheckBool(Module1.GeCurveArea(GetImpObj(), startParameter, endParameter, out area));
            GC.KeepAlive(this);
            return area;
        }
    }

    public abstract partial class LinearEntity3d
    {
        public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tolerance)
        {
            Point3d[] result = Module1.GeIntersectLinePlane(GetImpObj(), plane.GetImpObj(), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
        {
            Point3d[] result = Module1.GeIntersectLines(GetImpObj(), line.GetImpObj(), tolerance.EqualVector, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }

        public unsafe LinearEntity3d Overlap(LinearEntity3d line, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }

        public unsafe bool IsOn(Plane plane, Tolerance tolerance)
        {
            bool result = Module1.GeLineOnPlane(GetImpObj(), plane.GetImpObj(), tolerance.EqualVector, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsParallelTo(PlanarEntity plane, Tolerance tolerance)
        {
            bool result = Module1.GeLineParallelToPlane(GetImpObj(), plane.GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsParallelTo(LinearEntity3d line, Tolerance tolerance)
        {
            bool result = Module1.GeLinesParallel(GetImpObj(), line.GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsPerpendicularTo(PlanarEntity plane, Tolerance tolerance)
        {
            bool result = Module1.GeLinePerpendicularToPlane(GetImpObj(), plane.GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsPerpendicularTo(LinearEntity3d line, Tolerance tolerance)
        {
            bool result = Module1.GeLinesPerpendicular(GetImpObj(), line.GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsColinearTo(LinearEntity3d line, Tolerance tolerance)
        {
            bool result = Module1.GeLinesColinear(GetImpObj(), line.GetImpObj(), tolerance.EqualVector, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }
    }

    public sealed partial class Line3d
    {
        /// <summary>The line along the x axis.</summary>
        public Line3d() : this(Point3d.Origin, Vector3d.XAxis)
        {
        }

        public Line3d(Point3d point, Vector3d vector) : this(Module1.GeNewLine(point, vector, "AcGeLine3d"), true)
        {
        }

        public Line3d(Point3d point1, Point3d point2) : this(point1, point2 - point1)
        {
        }
    }

    public sealed partial class LineSegment3d
    {
        /// <summary>The segment from the origin to (1,0,0).</summary>
        public LineSegment3d() : this(Point3d.Origin, new Point3d(1, 0, 0))
        {
        }

        public LineSegment3d(Point3d point1, Point3d point2) : base(Module1.GeNewLine(point1, point2 - point1, "AcGeLineSeg3d"), true)
        {
        }

        public unsafe Point3d StartPoint
        {
            get
            {
                Point3d point = Module1.GeLineOrigin(GetImpObj());
                GC.KeepAlive(this);
                return point;
            }
        }

        public unsafe Point3d EndPoint
        {
            get
            {
                Point3d point = Module1.GeLineOrigin(GetImpObj()) + Module1.GeLineDirection(GetImpObj());
                GC.KeepAlive(this);
                return point;
            }
        }

        public unsafe Point3d MidPoint
        {
            get
            {
                Point3d point = Module1.GeLineOrigin(GetImpObj()) + Module1.GeLineDirection(GetImpObj()) / 2;
                GC.KeepAlive(this);
                return point;
            }
        }

        public unsafe double Length
        {
            get
            {
                double length = Module1.GeLineDirection(GetImpObj()).Length;
                GC.KeepAlive(this);
                return length;
            }
        }
    }

    public sealed partial class Ray3d
    {
        public Ray3d(Point3d point, Vector3d vector) : this(Module1.GeNewLine(point, vector, "AcGeRay3d"), true)
        {
        }
    }

    public sealed partial class CircularArc3d
    {
        /// <summary>The unit circle about the z axis.</summary>
        public CircularArc3d() : this(Point3d.Origin, Vector3d.ZAxis, 1.0)
        {
        }

        /// <summary>A full circle; its reference vector is the arbitrary axis of the normal.</summary>
        public CircularArc3d(Point3d center, Vector3d normal, double radius)
            : this(center, normal, NativeCore.GeCurves.Perpendicular(normal.GetNormal()), radius, 0, 2 * Math.PI)
        {
        }

        public CircularArc3d(Point3d center, Vector3d normal, Vector3d referenceVector, double radius, double startAngle, double endAngle)
            : this(Module1.GeNewArc("AcGeCircArc3d", center, normal, referenceVector, radius, startAngle, endAngle), true)
        {
        }

        public unsafe Point3d Center
        {
            get
            {
                Point3d center = NativeHeap.State(GetImpObj()).Get<Point3d>(NativeCore.GeCurves.Center);
                GC.KeepAlive(this);
                return center;
            }
        }

        public unsafe Point3d StartPoint
        {
            get
            {
                Point3d point;
                Interop.CheckBool(Module1.GeCurveEvaluate(GetImpObj(), StartAngle, out point));
                return point;
            }
        }

        public unsafe Point3d EndPoint
        {
            get
            {
                Point3d point;
                Interop.CheckBool(Module1.GeCurveEvaluate(GetImpObj(), EndAngle, out point));
                return point;
            }
        }

        public unsafe Point3d[] ClosestPointToPlane(PlanarEntity plane, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), plane.GetImpObj()));
            return null;
        }

        public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), plane.GetImpObj()));
            return null;
        }

        public unsafe Point3d[] IntersectWith(CircularArc3d arc, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), arc.GetImpObj()));
            return null;
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }

        public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }

        /// <summary>The tangent line at the arc point nearest the given point.</summary>
        public unsafe Line3d GetTangent(Point3d point, Tolerance tolerance)
        {
            double t;
            Point3d at;
            Vector3d tangent;
            Interop.CheckBool(Module1.GeCurveClosestParameter(GetImpObj(), point, out t));
            Interop.CheckBool(Module1.GeCurveTangent(GetImpObj(), t, out at, out tangent));
            GC.KeepAlive(this);
            return new Line3d(at, tangent);
        }

        public unsafe bool IsInside(Point3d point, Tolerance tolerance)
        {
            bool result = Module1.GeArcIsInside(GetImpObj(), point, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }
    }

    public abstract partial class PlanarEntity
    {
        public unsafe bool IsPerpendicularTo(PlanarEntity plane, Tolerance tolerance)
        {
            bool result = Module1.GePlanesPerpendicular(GetImpObj(), plane.GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsPerpendicularTo(LinearEntity3d line, Tolerance tolerance)
        {
            bool result = Module1.GeLinePerpendicularToPlane(line.GetImpObj(), GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsParallelTo(PlanarEntity plane, Tolerance tolerance)
        {
            bool result = Module1.GePlanesParallel(GetImpObj(), plane.GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsParallelTo(LinearEntity3d line, Tolerance tolerance)
        {
            bool result = Module1.GeLineParallelToPlane(line.GetImpObj(), GetImpObj(), tolerance.EqualVector);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
        {
            Point3d[] result = Module1.GeIntersectLinePlane(line.GetImpObj(), GetImpObj(), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Point3d[] ClosestPointToLinearEntity(LinearEntity3d line, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }

        public unsafe Point3d[] ClosestPointToPlanarEntity(PlanarEntity plane, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), plane.GetImpObj()));
            return null;
        }

        public unsafe bool IsCoplanarTo(PlanarEntity plane, Tolerance tolerance)
        {
            bool result = Module1.GePlanesCoplanar(GetImpObj(), plane.GetImpObj(), tolerance.EqualVector, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }
    }

    public sealed partial class Plane
    {
        /// <summary>The xy plane.</summary>
        public Plane() : this(Point3d.Origin, Vector3d.ZAxis)
        {
        }

        public Plane(Point3d origin, Vector3d normal) : this(Module1.GeNewPlane(origin, normal), true)
        {
        }
    }

    public sealed partial class Cone
    {
        public unsafe bool IsClosed(Tolerance tolerance)
        {
            bool result = Module1.GeSurfaceIsClosed(GetImpObj(), tolerance.EqualVector, false);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }
    }

    public sealed partial class Sphere
    {
        public unsafe bool IsClosed(Tolerance tolerance)
        {
            bool result = Module1.GeSurfaceIsClosed(GetImpObj(), tolerance.EqualVector, true);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }
    }

    public sealed partial class Torus
    {
        public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }
    }

    public sealed partial class NurbSurface
    {
        public unsafe void Set(int degreeU, int degreeV, int propsInU, int propsInV, int numControlPointsInU, int numControlPointsInV,
            Point3dCollection controlPoints, DoubleCollection weights, KnotCollection knotsInU, KnotCollection knotsInV, Tolerance tolerance)
        {
            Point3d[] points = new Point3d[controlPoints.Count];
            controlPoints.CopyTo(points, 0);
            double[] w = new double[weights == null ? 0 : weights.Count];
            if (weights != null)
                weights.CopyTo(w, 0);
            double[] u = new double[knotsInU.Count], v = new double[knotsInV.Count];
            knotsInU.CopyTo(u, 0);
            knotsInV.CopyTo(v, 0);
            // The tolerance argument is not passed on, unlike AutoCAD, which uses it when setting
            // the surface. Null weights become an empty array.
            Module1.GeNurbSurfaceSet(GetImpObj(), degreeU, degreeV, propsInU, propsInV, numControlPointsInU, numControlPointsInV, points, w, u, v);
            GC.KeepAlive(this);
        }
    }

    public sealed partial class SurfaceSurfaceIntersector
    {
        public unsafe void Set(Surface surface1, Surface surface2, Tolerance tolerance)
        {
            // The tolerance argument is ignored in this stub, while AutoCAD uses it for the
            // intersection.
            Module1.GeSurfSurfIntSet(GetImpObj(), surface1.GetImpObj(), surface2.GetImpObj());
            GC.KeepAlive(this);
        }
    }

    public sealed partial class PointOnCurve3d
    {
        public unsafe bool IsSingular(Tolerance tolerance)
        {
            bool singular;
            Interop.CheckBool(Module1.GePointOnCurveIsSingular(GetImpObj(), tolerance.EqualVector, out singular));
            GC.KeepAlive(this);
            return singular;
        }
    }
}
