/*
 * Checks parameter-interval arithmetic on three bounded intervals, [0,10], [4,6] and [8,20], and
 * on the unbounded interval: union, intersection, subtraction into pieces, containment and
 * overlap. Where nothing is left, intersection and subtraction return null.
 */
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace Tests.Drawing
{
    public class IntervalTests
    {
        [Fact]
        public void MergeIntersectAndSubtract()
        {
            var a = new Interval(0, 10, 1e-9);
            var b = new Interval(4, 6, 1e-9);
            var c = new Interval(8, 20, 1e-9);

            var merged = a.GetMerge(c);
            Assert.Equal(0, merged.LowerBound);
            Assert.Equal(20, merged.UpperBound);

            var common = a.IntersectWith(c);
            Assert.Equal(8, common.LowerBound);
            Assert.Equal(10, common.UpperBound);
            Assert.Null(b.IntersectWith(c));
            Assert.True(b.IsDisjoint(c));

            // Cutting [4,6] out of [0,10] leaves [0,4] and [6,10]. Cutting [8,20] out leaves one
            // piece, [0,8]. [4,6] minus [0,10] leaves nothing.
            var pieces = a.Subtract(b);
            Assert.Equal(2, pieces.Length);
            Assert.Equal(4, pieces[0].UpperBound);
            Assert.Equal(6, pieces[1].LowerBound);
            Assert.Single(a.Subtract(c));
            Assert.Null(b.Subtract(a));

            Assert.True(a.Contains(b));
            Assert.False(a.Contains(c));
            // Bounds are inclusive, so 10 itself is contained.
            Assert.True(a.Contains(10.0));
            var overlap = new Interval();
            // The overlap argument is filled in with [8,10], which has length 2.
            Assert.True(a.IsOverlapAtUpper(c, overlap));
            Assert.Equal(2, overlap.Length);
        }

        [Fact]
        public void UnboundedIntervalContainsEverything()
        {
            var all = Interval.Unbounded;
            Assert.True(all.IsUnbounded);
            Assert.False(all.IsBounded);
            Assert.True(all.Contains(1e300));
            Assert.True(all.Contains(new Interval(-5, 5, 0)));
            // Removing [-5,5] from the whole line leaves two half-unbounded pieces; the lower one
            // ends at -5 and has no lower bound.
            var rest = all.Subtract(new Interval(-5, 5, 0));
            Assert.Equal(2, rest.Length);
            Assert.False(rest[0].IsBoundedBelow);
            Assert.Equal(-5, rest[0].UpperBound);
            // Equal bounds make a single-point interval.
            Assert.True(new Interval(3, 3, 1e-9).IsSingleton);
        }
    }
}
