// Stand-in for the CAD host's native core (README, "Stand-ins"): the native halves of the 2d
// geometry wrappers: constructors from managed arguments and the tolerance-taking members that the
// wrappers' other members call. A 2d entity keeps its data as 3d points and vectors with z = 0, so
// these go through the same native queries as the 3d ones (GeometryQueries.cs).
using System;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract partial class Entity2d
    {
        public unsafe bool IsEqualTo(Entity2d entity, Tolerance tolerance)
        {
            bool result = Module1.GeIsEqualTo(GetImpObj(), entity.GetImpObj(), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsOn(Point2d point, Tolerance tolerance)
        {
            bool result = Module1.GeIsOn(GetImpObj(), GeCurves.To3d(point), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }
    }

    public abstract partial class Curve2d
    {
        private unsafe double ClosestParameter(Point2d point)
        {
            double t;
            Interop.CheckBool(Module1.GeCurveClosestParameter(GetImpObj(), GeCurves.To3d(point), out t));
            return t;
        }

        public unsafe double GetDistanceTo(Point2d point, Tolerance tolerance)
        {
            double distance;
            Interop.CheckBool(Module1.GeCurveDistanceTo(GetImpObj(), GeCurves.To3d(point), out distance));
            GC.KeepAlive(this);
            return distance;
        }

        public unsafe double GetDistanceTo(Curve2d curve, Tolerance tolerance)
        {
            // The distance is always NaN in this stub, whereas AutoCAD returns the distance
            // between the two curves.
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), curve.GetImpObj()));
            return double.NaN;
        }

        public unsafe PointOnCurve2d GetClosestPointTo(Point2d point, Tolerance tolerance)
        {
            PointOnCurve2d result = PointOnCurve2d.Create(Module1.GeNewPointOnCurve(GetImpObj(), ClosestParameter(point), true), true);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe PointOnCurve2d[] GetClosestPointTo(Curve2d curve, Tolerance tolerance)
        {
            // This always gives null in this stub, where AutoCAD returns the closest points on
            // this curve and the other one.
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), curve.GetImpObj()));
            return null;
        }

        public PointOnCurve2d GetNormalPoint(Point2d point, Tolerance tolerance)
        {
            return GetClosestPointTo(point, tolerance);
        }

        public unsafe bool IsOn(double parameter, Tolerance tolerance)
        {
            bool result = Module1.GeCurveIsOnParameter(GetImpObj(), parameter, tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsOn(Point2d point, out double value, Tolerance tolerance)
        {
            Point3d at;
            if (!Module1.GeCurveClosestParameter(GetImpObj(), GeCurves.To3d(point), out value) || !Module1.GeCurveEvaluate(GetImpObj(), value, out at))
                return false;
            GC.KeepAlive(this);
            return at.DistanceTo(GeCurves.To3d(point)) <= tolerance.EqualPoint;
        }

        public double GetParameterOf(Point2d point, Tolerance tolerance)
        {
            double t = ClosestParameter(point);
            GC.KeepAlive(this);
            return t;
        }

        public unsafe Curve2d[] GetTrimmedOffset(double distance, OffsetCurveExtensionType extensionType, Tolerance tolerance)
        {
            // This always gives null in this stub, where AutoCAD returns the offset curves.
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

        public unsafe bool IsLinear(out Line2d line, Tolerance tolerance)
        {
            Point3d origin;
            Vector3d direction;
            line = Module1.GeCurveIsLinear(GetImpObj(), out origin, out direction) ? Line2d.Create(Module1.GeNewLine(origin, direction, "AcGeLine2d"), true) : null;
            GC.KeepAlive(this);
            return line != null;
        }

        public unsafe double GetArea(double startParameter, double endParameter, Tolerance tolerance)
        {
            double area;
            Interop.CheckBool(Module1.GeCurveArea(GetImpObj(), startParameter, endParameter, out area));
            GC.KeepAlive(this);
            return area;
        }

        public unsafe bool IsDegenerate(out Entity2d result, Tolerance tolerance)
        {
            bool degenerate;
            Point3d point;
            Interop.CheckBool(Module1.GeCurveIsDegenerate(GetImpObj(), tolerance.EqualPoint, out degenerate, out point));
            result = degenerate ? Position2d.Create(Module1.GeNewPosition(point, true), true) : null;
            GC.KeepAlive(this);
            return degenerate;
        }
    }

    public sealed partial class LineSegment2d
    {
        /// <summary>The segment from the origin to (1,0).</summary>
        public LineSegment2d() : this(Point2d.Origin, new Point2d(1, 0))
        {
        }

        public LineSegment2d(Point2d point1, Point2d point2)
            : this(Module1.GeNewLine(GeCurves.To3d(point1), GeCurves.To3d(point2 - point1), "AcGeLineSeg2d"), true)
        {
        }
    }

    public sealed partial class CircularArc2d
    {
        /// <summary>The unit circle about the origin.</summary>
        public CircularArc2d() : this(Point2d.Origin, 1.0)
        {
        }

        /// <summary>A full counterclockwise circle starting on the x axis.</summary>
        public CircularArc2d(Point2d center, double radius)
            : this(Module1.GeNewArc("AcGeCircArc2d", GeCurves.To3d(center), Vector3d.ZAxis, Vector3d.XAxis, radius, 0, 2 * Math.PI), true)
        {
        }
    }

    public sealed partial class EllipticalArc2d
    {
        public unsafe Point2d[] IntersectWith(LinearEntity2d line, Tolerance tolerance)
        {
            // This always gives null in this stub, where AutoCAD returns the points where the arc
            // meets the line.
            Interop.CheckBool(Module1.GeCurveCurveQuery(GetImpObj(), line.GetImpObj()));
            return null;
        }

        public unsafe bool IsCircular(Tolerance tolerance)
        {
            bool result = Module1.GeEllipseIsCircular(GetImpObj(), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsInside(Point2d point, Tolerance tolerance)
        {
            bool result = Module1.GeEllipseIsInside(GetImpObj(), GeCurves.To3d(point), tolerance.EqualPoint);
            GC.KeepAlive(this);
            return result;
        }
    }

    public abstract partial class SplineEntity2d
    {
        /// <summary>The continuity at a knot: the degree less the knot's multiplicity.</summary>
        public unsafe int GetContinuityAtKnot(int index, Tolerance tolerance)
        {
            int result = Module1.GeSplineContinuityAtKnot(GetImpObj(), index, tolerance.EqualPoint);
            if (result == -1 && (index < 0 || index >= NumKnots))
                throw new ArgumentOutOfRangeException(nameof(index));
            GC.KeepAlive(this);
            return result;
        }
    }

    public sealed partial class NurbCurve2d
    {
        public unsafe DoubleCollection GetParametersOfC1Discontinuity(Tolerance tolerance)
        {
            DoubleCollection result = new DoubleCollection(Module1.GeSplineC1Discontinuities(GetImpObj(), tolerance.EqualPoint));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe DoubleCollection GetParametersOfG1Discontinuity(Tolerance tolerance)
        {
            // This always gives null in this stub, where AutoCAD returns the parameters of the G1
            // discontinuities.
            Interop.CheckBool(Module1.GeSplineFit(GetImpObj()));
            return null;
        }

        public unsafe void SetFitData(int degree, Point2dCollection fitPoints, Tolerance tolerance)
        {
            // This stub ignores the degree, fit points and tolerance, and so do the two overloads
            // below with their own arguments, whereas AutoCAD builds the spline from the fit data
            // given.
            Interop.CheckBool(Module1.GeSplineFit(GetImpObj()));
        }

        public unsafe void SetFitData(KnotCollection fitKnots, Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent, Tolerance tolerance, bool periodic)
        {
            Interop.CheckBool(Module1.GeSplineFit(GetImpObj()));
        }

        public unsafe void SetFitData(Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent, Tolerance tolerance)
        {
            Interop.CheckBool(Module1.GeSplineFit(GetImpObj()));
        }
    }
}
