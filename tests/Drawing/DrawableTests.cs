/*
 * Checks how drawables hand their geometry to the graphics side and how a drawable overrule takes
 * part in drawing. RecordingSink stands in for the graphics system and records each primitive's
 * name and arguments. A world-draw context made with Gi.NewWorldDraw feeds that sink, and Draw
 * runs a drawable through a fresh context and returns the recorded names. The overrule test
 * registers DiagonalOverrule with an id filter and compares the output before the drawable carries
 * the listed id, after it does, and with overruling switched off.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
using Xunit;

namespace Tests.Drawing
{
    public class DrawableTests
    {
        /// <summary>The graphics system's side of a draw context: records what it is handed.</summary>
        private sealed class RecordingSink : IGeometrySink
        {
            /// <summary>
            /// Names and Args are parallel lists: entry i of each describes the i-th primitive
            /// drawn.
            /// </summary>
            public readonly List<string> Names = new List<string>();
            public readonly List<object[]> Args = new List<object[]>();

            public void Draw(string primitive, object[] args)
            {
                Names.Add(primitive);
                Args.Add(args);
            }
        }

        /// <summary>A drawable written in managed code: a circle inside a square.</summary>
        private sealed class RingInSquare : Drawable
        {
            public RingInSquare() : base(IntPtr.Zero, true)
            {
            }

            protected internal override bool SubWorldDraw(WorldDraw wd)
            {
                wd.Geometry.Circle(new Point3d(1, 1, 0), 1.0, Vector3d.ZAxis);
                // Five points, the last repeating the first, so the polyline closes the square.
                using (var square = new Point3dCollection(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0), new Point3d(2, 2, 0), new Point3d(0, 2, 0), new Point3d(0, 0, 0) }))
                    wd.Geometry.Polyline(square, Vector3d.ZAxis, IntPtr.Zero);
                return true;
            }
        }

        /// <summary>Adds a diagonal to what the drawable draws.</summary>
        private sealed class DiagonalOverrule : DrawableOverrule
        {
            /// <summary>
            /// The overrule wraps a native AcGiDrawableOverrule object allocated on NativeHeap.
            /// </summary>
            public DiagonalOverrule() : base(NativeHeap.New("AcGiDrawableOverrule"), true)
            {
            }

            public override bool WorldDraw(Drawable drawable, WorldDraw wd)
            {
                wd.Geometry.WorldLine(new Point3d(0, 0, 0), new Point3d(2, 2, 0));
                // Drawing the diagonal first and then calling the base puts WorldLine ahead of the
                // drawable's own primitives.
                return base.WorldDraw(drawable, wd);
            }
        }

        private static List<string> Draw(Drawable drawable)
        {
            var sink = new RecordingSink();
            // The context is disposed once drawing is done, while the sink's list of names is
            // still returned afterwards.
            using (var wd = new ImpWorldDraw(Gi.NewWorldDraw(sink), true))
                Assert.True(drawable.WorldDraw(wd));
            return sink.Names;
        }

        [Fact]
        public void WorldDrawEmitsTheDrawablesPrimitivesIntoTheSink()
        {
            var sink = new RecordingSink();
            using (var wd = new ImpWorldDraw(Gi.NewWorldDraw(sink), true))
            using (var drawable = new RingInSquare())
            {
                Assert.True(drawable.WorldDraw(wd));
                Assert.Equal(new[] { "Circle", "Polyline" }, sink.Names);
                // The circle's arguments are recorded as given: centre, radius, normal.
                Assert.Equal(new object[] { new Point3d(1, 1, 0), 1.0, Vector3d.ZAxis }, sink.Args[0]);
                var square = (Point3d[])sink.Args[1][0];
                Assert.Equal(5, square.Length);
                Assert.Equal(new Point3d(2, 2, 0), square[2]);
                // The draw context keeps the same primitives in its display list.
                Assert.Equal(2, Gi.Primitives(wd.Geometry.UnmanagedObject).Count);
            }
        }

        [Fact]
        public void AnIdFilteredOverruleTakesOverOnlyTheObjectsWithListedIds()
        {
            IntPtr stub = NativeHeap.New("AcDbStub");
            // The filter will list only this stub's id. Until the drawable's state carries the
            // stub, the overrule leaves it alone, so the first draw is unchanged.
            var id = new ObjectId(stub);
            using (var drawable = new RingInSquare())
            using (var overrule = new DiagonalOverrule())
            {
                overrule.SetIdFilter(new[] { id });
                Overrule.AddOverrule(new RXClass("AcGiDrawable"), overrule, true);
                // Registering the overrule is not enough on its own: overruling must also be
                // switched on globally.
                Overrule.Overruling = true;
                try
                {
                    Assert.Equal(new[] { "Circle", "Polyline" }, Draw(drawable));
                    // The database gives the drawable the listed id: now the overrule applies and
                    // its base call draws the drawable's own graphics after the diagonal.
                    NativeHeap.State(drawable.UnmanagedObject).Set("Object.Id", stub);
                    Assert.Equal(new[] { "WorldLine", "Circle", "Polyline" }, Draw(drawable));
                    // With overruling off, the drawable's own output returns even though the
                    // overrule is still registered and the id still matches.
                    Overrule.Overruling = false;
                    Assert.Equal(new[] { "Circle", "Polyline" }, Draw(drawable));
                }
                finally
                {
                    // The overrule is always switched off and removed here, so a failed assertion
                    // does not leave it active for other tests.
                    Overrule.Overruling = false;
                    Overrule.RemoveOverrule(new RXClass("AcGiDrawable"), overrule);
                }
            }
        }
    }
}
