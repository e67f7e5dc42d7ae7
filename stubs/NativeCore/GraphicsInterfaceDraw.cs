// Stand-in for the CAD host's native core (README, "Stand-ins"): drawing. Draw contexts (world and
// viewport draw, their geometry, traits and context) as native objects whose geometry keeps a
// display list of the primitives drawn and hands each one to a sink that the graphics system (or a
// test) supplies, with the model transform and clip boundary stacks; drawables written in managed
// code, and the drawable overrules that take their drawing over (the registry is in
// GraphicsInterface.cs).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace NativeCore
{
    /// <summary>
    /// The graphics system's side of a native geometry: it is handed each primitive drawn, by name
    /// (the name of the Geometry method) and arguments.
    /// </summary>
    internal interface IGeometrySink
    {
        void Draw(string primitive, object[] args);
    }

    /// <summary>A primitive kept in the display list of a native geometry.</summary>
    internal sealed class Primitive
    {
        public readonly string Name;
        public readonly object[] Args;
        /// <summary>The model transform in effect when the primitive was drawn.</summary>
        public readonly Matrix3d ModelToWorld;

        public Primitive(string name, object[] args, Matrix3d modelToWorld)
        {
            Name = name;
            Args = args;
            ModelToWorld = modelToWorld;
        }
    }

    internal static unsafe partial class Gi
    {
        // ---- draw contexts ----

        /// <summary>
        /// A native world draw context: its geometry (which hands the primitives to the sink when
        /// there is one), its sub-entity traits and its context.
        /// </summary>
        public static IntPtr NewWorldDraw(IGeometrySink sink = null, RegenType regenType = RegenType.StandardDisplay)
        {
            return NewDraw("AcGiWorldDraw", "AcGiWorldGeometry", sink, regenType);
        }

        /// <summary>A native viewport draw context, drawing into viewport viewportId.</summary>
        public static IntPtr NewViewportDraw(IGeometrySink sink = null, RegenType regenType = RegenType.StandardDisplay, int viewportId = 1)
        {
            IntPtr vd = NewDraw("AcGiViewportDraw", "AcGiViewportGeometry", sink, regenType);
            Set(vd, "AcGiViewportDraw.Viewport", NativeHeap.New("AcGiViewport"));
            Set(vd, "AcGiViewportDraw.ViewportId", new IntPtr(viewportId));
            Set(vd, "AcGiViewportDraw.SequenceNumber", viewportId);
            return vd;
        }

        private static IntPtr NewDraw(string className, string geometryClass, IGeometrySink sink, RegenType regenType)
        {
            IntPtr draw = NativeHeap.New(className);
            IntPtr geometry = NativeHeap.New(geometryClass);
            Set(geometry, "AcGiGeometry.Sink", sink);
            Set(geometry, "AcGiGeometry.Draw", draw);
            Set(draw, "AcGiCommonDraw.Geometry", geometry);
            Set(draw, "AcGiCommonDraw.SubEntityTraits", NativeHeap.New("AcGiSubEntityTraits"));
            Set(draw, "AcGiCommonDraw.Context", NativeHeap.New("AcGiContext"));
            Set(draw, "AcGiCommonDraw.RegenType", regenType);
            // The host's default number of isolines (ISOLINES).
            Set(draw, "AcGiCommonDraw.NumberOfIsolines", 4);
            return draw;
        }

        /// <summary>The display list of a native geometry: the primitives drawn, in order.</summary>
        public static List<Primitive> Primitives(IntPtr geometry) => List<Primitive>(geometry.ToPointer(), "AcGiGeometry.Primitives");

        /// <summary>Stops the drawing: the primitives that follow are not drawn and answer true.</summary>
        public static void AbortRegen(IntPtr geometry) => Set(geometry, "AcGiGeometry.Aborted", true);

        /// <summary>
        /// Draws a primitive: it goes into the display list and to the sink, in model coordinates
        /// with the model transform in effect recorded alongside. Answers true (not drawn) once the
        /// regeneration has been aborted, false otherwise.
        /// </summary>
        public static bool Draw(DisposableWrapper geometry, string primitive, params object[] args)
        {
            IntPtr g = Imp(geometry);
            if (Get<bool>(g, "AcGiGeometry.Aborted"))
                return true;
            args = Array.ConvertAll(args, Snapshot);
            Primitives(g).Add(new Primitive(primitive, args, ModelToWorld(geometry)));
            IGeometrySink sink = Get<IGeometrySink>(g, "AcGiGeometry.Sink");
            if (sink != null)
                sink.Draw(primitive, args);
            return false;
        }

        /// <summary>The graphics system keeps the values drawn, not the caller's collections.</summary>
        private static object Snapshot(object arg)
        {
            if (arg is Point3dCollection points)
                return points.ToArray();
            if (arg is Vector3dCollection vectors)
                return vectors.ToArray();
            if (arg is IntegerCollection integers)
                return integers.ToArray();
            if (arg is UInt32Collection counts)
                return counts.ToArray();
            return arg;
        }

        /// <summary>Draws another drawable into the same draw context (a nested world draw).</summary>
        public static bool DrawNested(DisposableWrapper geometry, Drawable drawable)
        {
            IntPtr draw = Get<IntPtr>(Imp(geometry), "AcGiGeometry.Draw");
            if (draw == IntPtr.Zero || drawable == null)
                return false;
            if (NativeHeap.State(draw).ClassName == "AcGiWorldDraw")
                return Module1.DrawableWorldDraw(drawable.GetImpObj(), (AcGiWorldDraw*)draw.ToPointer());
            Module1.DrawableViewportDraw(drawable.GetImpObj(), (AcGiViewportDraw*)draw.ToPointer());
            return true;
        }

        // ---- model transforms and clip boundaries: stacks kept by the geometry ----

        private static List<Matrix3d> Transforms(DisposableWrapper geometry) => List<Matrix3d>(geometry, "AcGiGeometry.Transforms");

        /// <summary>The product of the model transforms pushed, the identity when none is.</summary>
        public static Matrix3d ModelToWorld(DisposableWrapper geometry)
        {
            List<Matrix3d> stack = Transforms(geometry);
            return stack.Count == 0 ? Matrix3d.Identity : stack[stack.Count - 1];
        }

        /// <summary>
        /// The transform from the plane with this normal to the world, its axes chosen by the
        /// arbitrary axis rule of the drawing format.
        /// </summary>
        public static Matrix3d PlaneToWorld(Vector3d normal)
        {
            Vector3d n = normal.GetNormal();
            Vector3d ax = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis : Vector3d.ZAxis).CrossProduct(n).GetNormal();
            Vector3d ay = n.CrossProduct(ax).GetNormal();
            return new Matrix3d(new[] { ax.X, ay.X, n.X, 0, ax.Y, ay.Y, n.Y, 0, ax.Z, ay.Z, n.Z, 0, 0, 0, 0, 1.0 });
        }

        public static bool PushModelTransform(DisposableWrapper geometry, Matrix3d matrix)
        {
            Transforms(geometry).Add(ModelToWorld(geometry) * matrix);
            return true;
        }

        /// <summary>False when no transform is pushed.</summary>
        public static bool PopModelTransform(DisposableWrapper geometry)
        {
            List<Matrix3d> stack = Transforms(geometry);
            if (stack.Count == 0)
                return false;
            stack.RemoveAt(stack.Count - 1);
            return true;
        }

        // The behaviours other than World place the geometry relative to the screen or the
        // viewport, which the stand-in has not got: they push the identity.
        public static Matrix3d PushPositionTransform(DisposableWrapper geometry, PositionBehavior behavior, Point3d offset)
        {
            Matrix3d m = behavior == PositionBehavior.World ? Matrix3d.Displacement(offset - Point3d.Origin) : Matrix3d.Identity;
            PushModelTransform(geometry, m);
            return m;
        }

        public static Matrix3d PushScaleTransform(DisposableWrapper geometry, ScaleBehavior behavior, Point3d extents)
        {
            Matrix3d m = behavior == ScaleBehavior.World
                ? new Matrix3d(new[] { extents.X, 0, 0, 0, 0, extents.Y, 0, 0, 0, 0, extents.Z, 0, 0, 0, 0, 1.0 })
                : Matrix3d.Identity;
            PushModelTransform(geometry, m);
            return m;
        }

        public static Matrix3d PushOrientationTransform(DisposableWrapper geometry, OrientationBehavior behavior)
        {
            PushModelTransform(geometry, Matrix3d.Identity);
            return Matrix3d.Identity;
        }

        public static bool PushClipBoundary(DisposableWrapper geometry, ClipBoundary boundary)
        {
            if (boundary == null)
                return false;
            List<ClipBoundary>(geometry, "AcGiGeometry.ClipBoundaries").Add(boundary);
            return true;
        }

        public static void PopClipBoundary(DisposableWrapper geometry)
        {
            List<ClipBoundary> stack = List<ClipBoundary>(geometry, "AcGiGeometry.ClipBoundaries");
            if (stack.Count > 0)
                stack.RemoveAt(stack.Count - 1);
        }

        // ---- traits ----

        /// <summary>Takes the entity's layer and colour into the traits.</summary>
        public static void SetupForEntity(DisposableWrapper traits, Entity entity)
        {
            Set(traits, "AcGiSubEntityTraits.Layer", entity.LayerId);
            Set(traits, "AcGiSubEntityTraits.Color", (short)entity.ColorIndex);
        }

        /// <summary>
        /// Sets a spotlight's cone: both angles within [0, pi] and the hotspot inside the falloff,
        /// else nothing changes and the answer is false.
        /// </summary>
        public static bool SetHotspotAndFalloff(DisposableWrapper traits, double hotspot, double falloff)
        {
            if (hotspot < 0.0 || falloff > Math.PI || hotspot > falloff)
                return false;
            Set(traits, "AcGiSpotLightTraits.Hotspot", hotspot);
            Set(traits, "AcGiSpotLightTraits.Falloff", falloff);
            return true;
        }
    }
}

internal static unsafe partial class Module1
{
    // ---- drawables ----

    /// <summary>A native drawable that calls back the managed drawable bound to it.</summary>
    internal static IntPtr NewManagedDrawable() => NativeHeap.New("AcMgDrawable");

    internal static void BindManagedDrawable(AcGiDrawable* drawable, Drawable managed) => Gi.Bind(new IntPtr(drawable), managed);

    /// <summary>The managed drawable of a native one: the bound one, or a new wrapper.</summary>
    private static Drawable ManagedDrawable(AcGiDrawable* drawable)
    {
        return Gi.Bound<Drawable>(drawable) ?? RXObject.Create(new IntPtr(drawable), false) as Drawable;
    }

    private static DrawableTraits Traits(AcGiDrawableTraits* traits) => new ImpDrawableTraits(new IntPtr(traits), false);

    private static WorldDraw Wd(AcGiWorldDraw* wd) => new ImpWorldDraw(new IntPtr(wd), false);

    private static ViewportDraw Vd(AcGiViewportDraw* vd) => new ImpViewportDraw(new IntPtr(vd), false);

    // What the drawable's own Sub* step does: the managed drawable's override, or the native
    // drawable's own behaviour when no managed code implements it.
    private static uint OwnSetAttributes(AcGiDrawable* d, AcGiDrawableTraits* t)
    {
        Drawable m = Gi.Bound<Drawable>(d);
        return m != null ? (uint)m.SubSetAttributes(Traits(t)) : NativeDrawableSetAttributes(d, t);
    }

    private static bool OwnWorldDraw(AcGiDrawable* d, AcGiWorldDraw* wd)
    {
        Drawable m = Gi.Bound<Drawable>(d);
        return m != null ? m.SubWorldDraw(Wd(wd)) : NativeDrawableWorldDraw(d, wd);
    }

    private static void OwnViewportDraw(AcGiDrawable* d, AcGiViewportDraw* vd)
    {
        Drawable m = Gi.Bound<Drawable>(d);
        if (m != null)
            m.SubViewportDraw(Vd(vd));
        else
            NativeDrawableViewportDraw(d, vd);
    }

    private static uint OwnViewportDrawLogicalFlags(AcGiDrawable* d, AcGiViewportDraw* vd)
    {
        Drawable m = Gi.Bound<Drawable>(d);
        return m != null ? (uint)m.SubViewportDrawLogicalFlags(Vd(vd)) : NativeDrawableViewportDrawLogicalFlags(d, vd);
    }

    // The drawable's public calls: an applicable drawable overrule takes them over, otherwise the
    // drawable's own step runs.
    internal static uint DrawableSetAttributes(AcGiDrawable* d, AcGiDrawableTraits* t)
    {
        Drawable m = ManagedDrawable(d);
        DrawableOverrule o = Gi.OverruleFor<DrawableOverrule>(m);
        return o != null ? (uint)o.SetAttributes(m, Traits(t)) : OwnSetAttributes(d, t);
    }

    internal static bool DrawableWorldDraw(AcGiDrawable* d, AcGiWorldDraw* wd)
    {
        Drawable m = ManagedDrawable(d);
        DrawableOverrule o = Gi.OverruleFor<DrawableOverrule>(m);
        return o != null ? o.WorldDraw(m, Wd(wd)) : OwnWorldDraw(d, wd);
    }

    internal static void DrawableViewportDraw(AcGiDrawable* d, AcGiViewportDraw* vd)
    {
        Drawable m = ManagedDrawable(d);
        DrawableOverrule o = Gi.OverruleFor<DrawableOverrule>(m);
        if (o != null)
            o.ViewportDraw(m, Vd(vd));
        else
            OwnViewportDraw(d, vd);
    }

    internal static uint DrawableViewportDrawLogicalFlags(AcGiDrawable* d, AcGiViewportDraw* vd)
    {
        Drawable m = ManagedDrawable(d);
        DrawableOverrule o = Gi.OverruleFor<DrawableOverrule>(m);
        return o != null ? (uint)o.ViewportDrawLogicalFlags(m, Vd(vd)) : OwnViewportDrawLogicalFlags(d, vd);
    }

    // A native drawable's own graphics: the stand-in knows no native graphics of its own, so a
    // native drawable sets no attribute flags, and its world draw draws nothing and answers false
    // (not drawn: the caller is to ask ViewportDraw).
    internal static uint NativeDrawableSetAttributes(AcGiDrawable* d, AcGiDrawableTraits* t) => 0;

    internal static bool NativeDrawableWorldDraw(AcGiDrawable* d, AcGiWorldDraw* wd) => false;

    internal static void NativeDrawableViewportDraw(AcGiDrawable* d, AcGiViewportDraw* vd)
    {
    }

    internal static uint NativeDrawableViewportDrawLogicalFlags(AcGiDrawable* d, AcGiViewportDraw* vd) => 0;

    // The base behaviour of a drawable overrule (DrawableOverrule's virtuals): the drawable's own
    // SetAttributes, WorldDraw, ViewportDraw and ViewportDrawLogicalFlags.
    internal static uint svi(AcMgDrawableOverrule* overrule, AcGiDrawable* d, AcGiDrawableTraits* t) => OwnSetAttributes(d, t);

    internal static bool svj(AcMgDrawableOverrule* overrule, AcGiDrawable* d, AcGiWorldDraw* wd) => OwnWorldDraw(d, wd);

    internal static void svk(AcMgDrawableOverrule* overrule, AcGiDrawable* d, AcGiViewportDraw* vd) => OwnViewportDraw(d, vd);

    internal static uint svl(AcMgDrawableOverrule* overrule, AcGiDrawable* d, AcGiViewportDraw* vd) => OwnViewportDrawLogicalFlags(d, vd);
}
