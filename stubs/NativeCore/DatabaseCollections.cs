// Stand-in for the CAD host's native core (README, "Stand-ins"): native arrays behind the managed
// collections of the drawing-database API (their items kept in the array's state), id mappings
// and their iterators, subentity paths, point arrays and result buffers (resbuf chains, whose
// typed values are kept in the block's state).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NativeCore;
using G = NativeCore.Gen;

internal struct resbuf { }
internal struct AcDbIdMappingIter { }

internal static unsafe partial class NativeMethods
{
    // ---- arrays of native objects
    internal static int ArrayLength(void* array) => array == null ? 0 : G.Items(array).Count;

    internal static IntPtr ArrayItem(void* array, int index)
    {
        List<IntPtr> items = G.Items(array);
        if (index < 0 || index >= items.Count)
            throw new ArgumentOutOfRangeException(nameof(index));
        return items[index];
    }

    // ---- id mappings: the pairs are kept in the mapping's state
    internal static IntPtr IdMappingIterator(void* map)
    {
        var state = new NativeState();
        state.Set("Iterator.Items", new List<IntPtr>(G.Items(map)));
        state.Set("Iterator.Index", 0);
        return NativeHeap.New("AcDbIdMappingIter", state);
    }

    internal static void IdMappingIterStart(AcDbIdMappingIter* iterator) => G.Start(iterator);

    internal static void IdMappingIterNext(AcDbIdMappingIter* iterator) => G.Step(iterator);

    internal static bool IdMappingIterDone(AcDbIdMappingIter* iterator) => G.Done(iterator);

    internal static IdPair IdMappingIterPair(AcDbIdMappingIter* iterator) => G.St(G.Current(iterator)).Get<IdPair>("IdPair");

    // ---- subentity paths
    internal static void SubentityPathSet(void* path, ObjectId[] ids, SubentityId subent)
    {
        G.St(path).Set("Path.Ids", (ObjectId[])ids.Clone());
        G.St(path).Set("Path.Subent", subent);
    }

    internal static void SubentityPathGet(void* path, out ObjectId[] ids, out SubentityId subent)
    {
        ids = (ObjectId[])(G.St(path).Get<ObjectId[]>("Path.Ids") ?? new ObjectId[0]).Clone();
        subent = G.St(path).Get<SubentityId>("Path.Subent");
    }

    // ---- point arrays: the points are kept under "Array.Values"
    internal static Point2d[] Point2dArrayValues(AcGePoint2dArray* points)
    {
        var values = points == null ? null : G.St(points).Get<Point2d[]>("Array.Values");
        return values == null ? new Point2d[0] : (Point2d[])values.Clone();
    }

    // ---- result buffers
    internal static resbuf* ResbufNew(TypedValue[] values)
    {
        if (values == null || values.Length == 0)
            return null;
        var state = new NativeState();
        state.Set("Resbuf.Values", (TypedValue[])values.Clone());
        return (resbuf*)NativeHeap.New("resbuf", state);
    }

    internal static TypedValue[] ResbufValues(resbuf* rb) =>
        rb == null ? new TypedValue[0] : (TypedValue[])G.St(rb).Get<TypedValue[]>("Resbuf.Values").Clone();
}

internal static unsafe partial class NativeMethods
{
    /// <summary>The associative framework's global evaluation callback: one object for the process.</summary>
    internal static IntPtr AssocManagerGlobalEvaluationMultiCallback() => G.Singleton("AcDbAssocEvaluationCallback");
}

internal static unsafe partial class NativeMethods
{
    internal static void ArrayInsert(void* array, int index, IntPtr item) => G.Items(array).Insert(index, item);

    internal static void ArraySet(void* array, int index, IntPtr item) => G.Items(array)[index] = item;

    internal static int ArrayIndexOf(void* array, IntPtr item) => G.Items(array).IndexOf(item);

    internal static void ArrayRemoveAt(void* array, int index) => G.Items(array).RemoveAt(index);

    internal static void ArrayClear(void* array) => G.Items(array).Clear();

    internal static string NativeClassName(IntPtr obj) => obj == IntPtr.Zero ? null : NativeHeap.State(obj).ClassName;

    // ---- iterators over the items of an array or container: a copy of the list taken when made
    internal static IntPtr IterNew(void* owner) => G.NewIterator(owner, "Array.Items");

    internal static void IterStart(void* iterator) => G.Start(iterator);

    internal static void IterStep(void* iterator) => G.Step(iterator);

    internal static bool IterDone(void* iterator) => G.Done(iterator);

    internal static IntPtr IterCurrent(void* iterator) => G.Current(iterator);
}

internal unsafe partial struct AcDbDataCellArray
{
    // The cells as native memory: 16-byte slots, each holding a cell's pointer in its first 8
    // bytes, made afresh from the array's items at each read.
    internal void* m_DataCells
    {
        get
        {
            fixed (AcDbDataCellArray* p = &this)
            {
                List<IntPtr> items = G.Items(p);
                NativeState s = G.St(p);
                IntPtr old = s.Get<IntPtr>("~slots");
                if (old != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(old);
                IntPtr slots = System.Runtime.InteropServices.Marshal.AllocHGlobal(16 * Math.Max(items.Count, 1));
                for (int i = 0; i < items.Count; i++)
                    *(IntPtr*)((byte*)slots + 16 * i) = items[i];
                s.Set("~slots", slots);
                return slots.ToPointer();
            }
        }
    }
}
