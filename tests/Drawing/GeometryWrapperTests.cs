/*
 * Exercises the managed wrappers around native geometry. A 3D line segment and a circular arc
 * report their derived points, lengths, parameters and projections. The Create factories, given
 * only a native pointer, return the wrapper class matching the native object's kind. Every wrapper
 * built directly is disposed through using.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace Tests.Drawing
{
    public class GeometryWrapperTests
    {
        /// <summary>
        /// A shared tolerance far tighter than the default, used to compare computed arc points.
        /// </summary>
        private static readonly Tolerance Tol = new Tolerance(1e-9, 1e-9);

        [Fact]
        public void SegmentAndArcReportTheirPointsAndWhatFollowsFromThem()
        {
            using (var segment = new LineSegment3d(new Point3d(1, 2, 3), new Point3d(4, 6, 3)))
            {
                Assert.Equal(new Point3d(1, 2, 3), segment.StartPoint);
                Assert.Equal(new Point3d(4, 6, 3), segment.EndPoint);
                // The segment spans (3,4,0), so its length is 5 and its midpoint lies halfway, at
                // (2.5,4,3).
                Assert.Equal(new Point3d(2.5, 4, 3), segment.MidPoint);
                Assert.Equal(5, segment.Length, 9);
                Assert.Equal(5, segment.GetLength(0, 1, 1e-9), 9);
                // A bounded segment is parameterised from 0 at its start to 1 at its end.
                Interval interval = segment.GetInterval();
                Assert.Equal(0, interval.LowerBound);
                Assert.Equal(1, interval.UpperBound);

                // The closest point is the foot of the perpendicular, (3.28, 5.04, 3), 8.4 away.
                PointOnCurve3d closest = segment.GetClosestPointTo(new Point3d(10, 0, 3));
                // The parameter is the projection onto the direction: (9,-2,0)·(3,4,0) = 19,
                // divided by the squared length 25, gives 0.76.
                Assert.Equal(0.76, closest.Parameter, 9);
                Assert.Equal(8.4, segment.GetDistanceTo(new Point3d(10, 0, 3)), 9);
                Assert.True(segment.IsOn(new Point3d(2.5, 4, 3)));
                // (7,10,3) lies on the same infinite line at parameter 2, past the end, so it is
                // not on the segment.
                Assert.False(segment.IsOn(new Point3d(7, 10, 3)));
            }

            // Built from centre, normal and radius alone, the arc is a full circle starting on +X
            // from the centre.
            using (var arc = new CircularArc3d(new Point3d(1, 1, 0), Vector3d.ZAxis, 2))
            {
                Assert.Equal(2, arc.Radius);
                Assert.Equal(new Point3d(3, 1, 0), arc.StartPoint);
                Assert.Equal(2 * Math.PI, arc.EndAngle, 12);
                // Restricting the arc to a quarter turn moves its end point to two units above the
                // centre.
                arc.SetAngles(0, Math.PI / 2);
                Assert.True(arc.EndPoint.IsEqualTo(new Point3d(1, 3, 0), Tol));
                // Arc length is radius times swept angle: 2 × π/2 = π.
                Assert.Equal(Math.PI, arc.GetLength(0, Math.PI / 2, 1e-9), 9);
                // The point is 0.5 from the centre, inside the radius of 2.
                Assert.True(arc.IsInside(new Point3d(1.5, 1, 0)));
                // The arc lies in z = 0, so its plane is coplanar with any plane of normal Z
                // through a point at z = 0.
                using (Plane plane = arc.GetPlane())
                    Assert.True(plane.IsCoplanarTo(new Plane(new Point3d(5, 5, 0), Vector3d.ZAxis)));
            }
        }

        [Fact]
        public void CreateFromPointerPicksTheWrapperOfTheNativeKind()
        {
            using (var segment = new LineSegment3d(Point3d.Origin, new Point3d(0, 0, 2)))
            using (var arc = new CircularArc3d())
            using (var plane = new Plane())
            using (var segment2d = new LineSegment2d(Point2d.Origin, new Point2d(3, 4)))
            {
                // Create inspects the native object's kind and returns the matching managed class,
                // although the call names only the base type.
                Assert.IsType<LineSegment3d>(Entity3d.Create(segment.UnmanagedObject, false));
                Assert.IsType<CircularArc3d>(Entity3d.Create(arc.UnmanagedObject, false));
                Assert.IsType<Plane>(Entity3d.Create(plane.UnmanagedObject, false));
                Assert.IsType<LineSegment2d>(Entity2d.Create(segment2d.UnmanagedObject, false));
                // Line3d accepts only an unbounded line.
                Assert.Throws<InvalidCastException>(() => Line3d.Create(segment.UnmanagedObject, false));

                // A clone is a new native object of the same kind holding the same data.
                using (var copy = (Entity3d)segment.Clone())
                {
                    Assert.IsType<LineSegment3d>(copy);
                    Assert.NotEqual(segment.UnmanagedObject, copy.UnmanagedObject);
                    Assert.True(segment.IsEqualTo(copy));
                    // The segment runs along Z, the normal of the default plane, so it is
                    // perpendicular to that plane.
                    Assert.True(segment.IsPerpendicularTo(plane));
                }
                // From (0,0) to (3,4) the 2D length is 5.
                Assert.Equal(5, segment2d.GetLength(0, 1), 9);
            }
        }
    }
}
