// Stand-in for the CAD host's native core (README, "Stand-ins"): the native array of curves behind
// Curve3dCollection (its items are the curves' native pointers, kept in the array's state), the
// native curve boundary (AcGeCurveBoundary), and the native halves of their wrappers and
// enumerators.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using NativeCore;

namespace Autodesk.AutoCAD.Geometry
{
    public sealed partial class Curve3dCollection
    {
        /// <summary>An empty collection, owning its native array.</summary>
        public unsafe Curve3dCollection() : base(NativeHeap.New("AcArray<AcGeCurve3d*>"), true)
        {
        }

        public unsafe int Count
        {
            get
            {
                int count = Module1.GeCurveArrayCount(GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        /// <summary>The curves stay the array's: the wrappers read from it don't own them.</summary>
        public unsafe Curve3d this[int index]
        {
            get
            {
                Curve3d curve = Curve3d.Create(Module1.GeCurveArrayAt(GetImpObj(), index));
                GC.KeepAlive(this);
                return curve;
            }
            set
            {
                Module1.GeCurveArraySetAt(GetImpObj(), index, value.GetImpObj());
                GC.KeepAlive(this);
            }
        }

        public unsafe int Add(Curve3d value)
        {
            int index = Module1.GeCurveArrayInsertAt(GetImpObj(), Count, value.GetImpObj());
            GC.KeepAlive(this);
            return index;
        }

        public unsafe void Insert(int index, Curve3d value)
        {
            Module1.GeCurveArrayInsertAt(GetImpObj(), index, value.GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe int IndexOf(Curve3d value)
        {
            int index = Module1.GeCurveArrayIndexOf(GetImpObj(), value.GetImpObj());
            GC.KeepAlive(this);
            return index;
        }

        public bool Contains(Curve3d value)
        {
            return IndexOf(value) != -1;
        }

        public unsafe void RemoveAt(int index)
        {
            Module1.tnk(GetImpObj(), index);
            GC.KeepAlive(this);
        }

        public unsafe void Clear()
        {
            while (Count > 0)
                Module1.tnk(GetImpObj(), Count - 1);
            GC.KeepAlive(this);
        }
    }

    internal partial class Curve3dCollectionEnumerator
    {
        public virtual object Current
        {
            get { return m_col[m_i]; }
        }
    }

    internal partial class Curve2dCollectionEnumerator
    {
        public virtual object Current
        {
            get { return m_col[m_i]; }
        }
    }

    public sealed partial class CurveBoundary
    {
        /// <summary>A boundary of no curves, owning its native object.</summary>
        public unsafe CurveBoundary() : this(NativeHeap.New("AcGeCurveBoundary"), true)
        {
        }

        /// <summary>Sets the boundary's curves (the 3d curves and their 2d parameter curves).</summary>
        public unsafe void Set(int numElements, Entity3d[] curve3ds, Curve2d[] curve2ds, bool orientation3d, bool orientation2d)
        {
            Module1.GeCurveBoundarySet(GetImpObj(), numElements, curve3ds, curve2ds, orientation3d, orientation2d);
            GC.KeepAlive(this);
        }

        /// <summary>A copy of the boundary, owning its own native object.</summary>
        public unsafe object Clone()
        {
            CurveBoundary copy = new CurveBoundary(Module1.GeCurveBoundaryCopy(GetImpObj()), true);
            GC.KeepAlive(this);
            return copy;
        }
    }
}

internal static unsafe partial class Module1
{
    private static List<IntPtr> GeItems(ags* array)
    {
        NativeState s = NativeHeap.State(array);
        List<IntPtr> items = s.Get<List<IntPtr>>("Array.Items");
        if (items == null)
            s.Set("Array.Items", items = new List<IntPtr>());
        return items;
    }

    internal static int GeCurveArrayCount(ags* array) => GeItems(array).Count;
    internal static AcGeCurve3d* GeCurveArrayAt(ags* array, int index) => (AcGeCurve3d*)GeItems(array)[index].ToPointer();
    internal static void GeCurveArraySetAt(ags* array, int index, AcGeCurve3d* curve) => GeItems(array)[index] = new IntPtr(curve);
    internal static int GeCurveArrayIndexOf(ags* array, AcGeCurve3d* curve) => GeItems(array).IndexOf(new IntPtr(curve));

    internal static int GeCurveArrayInsertAt(ags* array, int index, AcGeCurve3d* curve)
    {
        GeItems(array).Insert(index, new IntPtr(curve));
        return index;
    }

    // RemoveAt: the array lets go of the curve; it is not freed here.
    internal static void tnk(ags* array, int index) => GeItems(array).RemoveAt(index);

    // The curve boundary keeps its curves in its state: the wrappers' native pointers.
    internal static void GeCurveBoundarySet(AcGeCurveBoundary* boundary, int count, Entity3d[] curve3ds, Curve2d[] curve2ds, bool orientation3d, bool orientation2d)
    {
        NativeState s = NativeHeap.State(boundary);
        var curves = new IntPtr[count];
        var pcurves = new IntPtr[count];
        for (int i = 0; i < count; i++)
        {
            curves[i] = curve3ds != null && i < curve3ds.Length && curve3ds[i] != null ? curve3ds[i].UnmanagedObject : IntPtr.Zero;
            pcurves[i] = curve2ds != null && i < curve2ds.Length && curve2ds[i] != null ? curve2ds[i].UnmanagedObject : IntPtr.Zero;
        }
        s.Set("Boundary.Curves", curves);
        s.Set("Boundary.ParamCurves", pcurves);
        s.Set("Boundary.Orientation3d", orientation3d);
        s.Set("Boundary.Orientation2d", orientation2d);
        s.Set("Boundary.OwnsCurves", false);
    }

    // A copy holds the same curves; where the original owns its curves, the copy owns copies.
    internal static IntPtr GeCurveBoundaryCopy(AcGeCurveBoundary* boundary)
    {
        IntPtr copy = GeObjects.Copy(boundary);
        NativeState s = NativeHeap.State(copy);
        if (s.Get<bool>("Boundary.OwnsCurves"))
        {
            s.Set("Boundary.OwnsCurves", false);
            AcGe.MgCurveBoundaryOps_setToOwnCurves((AcGeCurveBoundary*)copy.ToPointer());
        }
        return copy;
    }
}

internal static unsafe partial class AcGe
{
    private static NativeState Boundary(AcGeCurveBoundary* p) => NativeHeap.State(p);

    internal static int MgCurveBoundaryOps_numElements(AcGeCurveBoundary* p) => Boundary(p).Get("Boundary.Curves", new IntPtr[0]).Length;

    // Degenerate: a boundary without curves.
    internal static bool MgCurveBoundaryOps_isDegenerate(AcGeCurveBoundary* p) => MgCurveBoundaryOps_numElements(p) == 0;

    internal static bool MgCurveBoundaryOps_isOwnerOfCurves(AcGeCurveBoundary* p) => Boundary(p).Get<bool>("Boundary.OwnsCurves");

    // The boundary takes copies of its curves and owns them from then on.
    internal static void MgCurveBoundaryOps_setToOwnCurves(AcGeCurveBoundary* p)
    {
        NativeState s = Boundary(p);
        if (s.Get<bool>("Boundary.OwnsCurves"))
            return;
        foreach (string key in new[] { "Boundary.Curves", "Boundary.ParamCurves" })
        {
            IntPtr[] curves = (IntPtr[])s.Get(key, new IntPtr[0]).Clone();
            for (int i = 0; i < curves.Length; i++)
                if (curves[i] != IntPtr.Zero)
                    curves[i] = GeObjects.Copy(curves[i].ToPointer());
            s.Set(key, curves);
        }
        s.Set("Boundary.OwnsCurves", true);
    }

    // The destructor frees the curves the boundary owns.
    internal static void MgCurveBoundaryOps_CurveBoundary_Dtor(AcGeCurveBoundary* p)
    {
        NativeState s = Boundary(p);
        if (!s.Get<bool>("Boundary.OwnsCurves"))
            return;
        foreach (string key in new[] { "Boundary.Curves", "Boundary.ParamCurves" })
            foreach (IntPtr curve in s.Get(key, new IntPtr[0]))
                NativeHeap.Delete(curve.ToPointer());
        s.Set("Boundary.OwnsCurves", false);
    }

    internal static void delete(void* p, ulong size) => NativeHeap.Delete(p);
}
