/*
 * Checks the AutoCAD geometry value types: composed transformation matrices and their inverses,
 * tolerance-based equality, bounding extents, point and knot collections, and true-colour values.
 * Each test builds its own values and asserts on the results, so the tests share no state.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace Tests.Drawing
{
    public class GeometryTests
    {
        [Fact]
        public void PointIsRotatedThenDisplaced()
        {
            // A quarter turn about Z through (1,1,0). The point (2,1,0) sits one unit along +X
            // from that centre, so the turn takes it to one unit along +Y, at (1,2,0).
            var rotate = Matrix3d.Rotation(Math.PI / 2, Vector3d.ZAxis, new Point3d(1, 1, 0));
            var move = Matrix3d.Displacement(new Vector3d(0, 0, 5));
            // In move * rotate the right-hand matrix acts first, so the point is turned to (1,2,0)
            // and then lifted by 5 to (1,2,5).
            var moved = new Point3d(2, 1, 0).TransformBy(move * rotate);
            Assert.True(moved.IsEqualTo(new Point3d(1, 2, 5)), moved.ToString());
            // Rotating the displaced point about the same axis instead moves it elsewhere.
            var sideways = Matrix3d.Displacement(new Vector3d(5, 0, 0));
            // Here (2,1,0) is first shifted to (7,1,0), six units along +X from the centre, and
            // the quarter turn then takes it to (1,7,0).
            Assert.True(new Point3d(2, 1, 0).TransformBy(rotate * sideways).IsEqualTo(new Point3d(1, 7, 0)));
            // A vector has no position, so the displacement drops out and only the turn applies:
            // +X becomes +Y.
            Assert.True(new Vector3d(1, 0, 0).TransformBy(move * rotate).IsEqualTo(new Vector3d(0, 1, 0)));
        }

        [Fact]
        public void MatrixTimesItsInverseIsIdentity()
        {
            var m = Matrix3d.Displacement(new Vector3d(3, -2, 7)) * Matrix3d.Rotation(0.7, new Vector3d(1, 2, 3), new Point3d(4, 5, 6)) * Matrix3d.Scaling(2.5, Point3d.Origin);
            // The product of a displacement, a rotation about an oblique axis and a uniform scale,
            // multiplied by its inverse, must give the identity within the default tolerance.
            Assert.True((m * m.Inverse()).IsEqualTo(Matrix3d.Identity));
            // A zero scale collapses every point onto the origin, so the matrix has no inverse and
            // Inverse throws.
            Assert.Throws<ArgumentException>(() => Matrix3d.Scaling(0, Point3d.Origin).Inverse());
        }

        [Fact]
        public void EqualityFollowsTheTolerance()
        {
            var a = new Point3d(1, 1, 1);
            var b = new Point3d(1, 1, 1.001);
            // The points differ by 0.001 in Z, which the default tolerance treats as different.
            Assert.False(a.IsEqualTo(b));
            // The second Tolerance argument governs points. Here 0.001 is within 1e-2, but on the
            // next line it fails against 1e-4, even though the first argument is still 1e-2.
            Assert.True(a.IsEqualTo(b, new Tolerance(1e-2, 1e-2)));
            Assert.False(a.IsEqualTo(b, new Tolerance(1e-2, 1e-4)));
            // Vectors are compared with the first argument instead, so the 0.0005 difference
            // passes 1e-3 whatever the tiny point tolerance is.
            Assert.True(new Vector3d(0, 0, 1).IsEqualTo(new Vector3d(0, 0.0005, 1), new Tolerance(1e-3, 1e-9)));
        }

        [Fact]
        public void ExtentsGrowToHoldEveryPoint()
        {
            var first = new Point3d(1, 5, -2);
            // The extents start degenerate at the first point, and each AddPoint widens min and
            // max per axis. X runs over 1, -3, 4, Y over 5, 2, 9 and Z over -2, 0, -1, giving
            // (-3,2,-2) to (4,9,0).
            var box = new Extents3d(first, first);
            box.AddPoint(new Point3d(-3, 2, 0));
            box.AddPoint(new Point3d(4, 9, -1));
            Assert.Equal(new Point3d(-3, 2, -2), box.MinPoint);
            Assert.Equal(new Point3d(4, 9, 0), box.MaxPoint);
            // A default Extents3d equals one collapsed at the origin.
            Assert.Equal(new Extents3d(), new Extents3d(Point3d.Origin, Point3d.Origin));
        }

        [Fact]
        public void CollectionInsertAndRemoveKeepOrder()
        {
            var points = new Point3dCollection(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0) });
            // [0,2] becomes [0,1,2], then [0,1,2,3] after Add, then [1,2,3] once the first point
            // is removed, which puts (3,0,0) at index 2.
            points.Insert(1, new Point3d(1, 0, 0));
            points.Add(new Point3d(3, 0, 0));
            points.Remove(new Point3d(0, 0, 0));
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, Array.ConvertAll(points.ToArray(), p => p.X));
            Assert.Equal(2, points.IndexOf(new Point3d(3, 0, 0)));
            // Removing a point that is not present throws rather than returning false.
            Assert.Throws<ArgumentOutOfRangeException>(() => points.Remove(new Point3d(9, 9, 9)));
            // Insert accepts only indexes inside the list. With three points, index 3 (the end) is
            // out of range, so appending has to go through Add.
            Assert.Throws<ArgumentOutOfRangeException>(() => points.Insert(3, Point3d.Origin));

            var knots = new KnotCollection();
            knots.AddRange(new[] { 0.0, 0.5, 1.0 });
            // Removing index 1 drops 0.5, leaving 0 and 1, which sum to 1.
            knots.RemoveAt(1);
            var seen = 0.0;
            foreach (double knot in knots)
                seen += knot;
            Assert.Equal(1.0, seen);
        }

        [Fact]
        public void IndexColoursTakeTheirPaletteEntry()
        {
            var red = Color.FromRgb(255, 0, 0);
            Assert.True(red.IsByColor);
            // Pure red built from RGB still reports palette index 1 alongside its true-colour
            // value.
            Assert.Equal(1, red.ColorIndex);
            Assert.Equal("255,0,0", red.ToString());
            // Colours compare by value: two separately built reds are equal, and one unit of
            // difference in red makes them unequal.
            Assert.Equal(red, Color.FromRgb(255, 0, 0));
            Assert.NotEqual(red, Color.FromRgb(254, 0, 0));
        }
    }
}
