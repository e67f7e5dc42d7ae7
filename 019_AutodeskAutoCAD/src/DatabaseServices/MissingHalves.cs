/*
 * Supplies constructors, properties, collections and iterators for wrappers of native database
 * objects. Most members fetch the native pointer with GetImpObj, call a NativeMethods function on
 * it and then call GC.KeepAlive(this), so the wrapper cannot be finalized while native code is
 * still using its pointer. Non-zero status codes are turned into exceptions by
 * Interop.ThrowExceptionForErrorStatus. Collection indexers wrap array items with autoDelete
 * false, so those wrappers never free what the array holds; the iterators keep a flag so that the
 * first MoveNext starts the native iterator and later calls step it. The classes here share no
 * state beyond their own native pointers.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // The halves of partial classes of the drawing-database API that this fragment lacks: the
    // constructors and members their other halves and callers use.

    public partial class Material
    {
        /// <summary>
        /// Read-only here: these halves give the name and description getters but no setters.
        /// </summary>
        public string Name => ObjectGet("Material.Name", string.Empty);

        public string Description => ObjectGet("Material.Description", string.Empty);
    }

    public partial class MLeaderStyle
    {
        public string Name => ObjectGet("MLeaderStyle.Name", string.Empty);
    }

    public partial class TableStyle
    {
        public string Name => ObjectGet("TableStyle.Name", string.Empty);

        public string Description => ObjectGet("TableStyle.Description", string.Empty);
    }

    public sealed partial class RevolveOptions
    {
        /// <summary>
        /// Creates a fresh native options object that this wrapper owns (autoDelete true).
        /// </summary>
        public RevolveOptions()
            : base(NativeMethods.ObjectNew("AcDbRevolveOptions"), true)
        {
        }

        /// <summary>
        /// Copies the source's native object, so the two wrappers own separate native objects and
        /// changing one leaves the other unchanged; KeepAlive holds the source until ObjectCopy has
        /// finished with its pointer.
        /// </summary>
        public unsafe RevolveOptions(RevolveOptions source)
            : base(NativeMethods.ObjectCopy(source.GetImpObj()), true)
        {
            GC.KeepAlive(source);
        }

        /// <summary>
        /// Returns the copy typed as object, so callers cast it back; BlendOptions.Clone, by
        /// contrast, returns its own type.
        /// </summary>
        public object Clone() => new RevolveOptions(this);
    }

    public sealed partial class SweepOptions
    {
        public SweepOptions()
            : base(NativeMethods.ObjectNew("AcDbSweepOptions"), true)
        {
        }

        public unsafe SweepOptions(SweepOptions source)
            : base(NativeMethods.ObjectCopy(source.GetImpObj()), true)
        {
            GC.KeepAlive(source);
        }

        public object Clone() => new SweepOptions(this);

        public unsafe Point3d BasePoint
        {
            get
            {
                // The matrix and point getters return values read by the native call, not live
                // views of the options.
                Point3d value = NativeMethods.SweepOptionsBasePoint(GetImpObj());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe Matrix3d SweepEntityTransform
        {
            get
            {
                Matrix3d value = NativeMethods.SweepOptionsSweepEntityTransform(GetImpObj());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe Matrix3d PathEntityTransform
        {
            get
            {
                Matrix3d value = NativeMethods.SweepOptionsPathEntityTransform(GetImpObj());
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    public sealed partial class LoftOptions
    {
        public LoftOptions()
            : base(NativeMethods.ObjectNew("AcDbLoftOptions"), true)
        {
        }

        public unsafe LoftOptions(LoftOptions source)
            : base(NativeMethods.ObjectCopy(source.GetImpObj()), true)
        {
            GC.KeepAlive(source);
        }

        public object Clone() => new LoftOptions(this);
    }

    public sealed partial class BlendOptions
    {
        public BlendOptions()
            : base(NativeMethods.ObjectNew("AcDbBlendOptions"), true)
        {
        }

        public unsafe BlendOptions(BlendOptions source)
            : base(NativeMethods.ObjectCopy(source.GetImpObj()), true)
        {
            GC.KeepAlive(source);
        }

        public BlendOptions Clone() => new BlendOptions(this);

        public unsafe Point3d? CoplanarPoint
        {
            get
            {
                // The nullable result passes through as the native call gives it, so callers must
                // check HasValue before using the point.
                Point3d? value = NativeMethods.BlendOptionsCoplanarPoint(GetImpObj());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe Vector3d? CoplanarDirection
        {
            get
            {
                Vector3d? value = NativeMethods.BlendOptionsCoplanarDirection(GetImpObj());
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class Assoc2dConstraintCallback
    {
        /// <summary>
        /// Wraps an existing native callback; autoDelete decides whether DestroyUnmanaged frees it
        /// later.
        /// </summary>
        internal unsafe Assoc2dConstraintCallback(AcDbAssoc2dConstraintCallback* unmanagedObjPtr, bool autoDelete)
        {
            mImpObj = unmanagedObjPtr;
            m_bAutoDelete = autoDelete;
        }

        /// <summary>A callback of managed code: its native half calls back into this object.</summary>
        protected unsafe Assoc2dConstraintCallback()
        {
            // CallbackNew makes a native callback that refers back to this managed object, so
            // native calls reach the overrides of the managed subclass; this wrapper owns it.
            mImpObj = (AcDbAssoc2dConstraintCallback*)NativeMethods.CallbackNew("AcDbAssoc2dConstraintCallback", this);
            m_bAutoDelete = true;
            // Set only on this path; the wrapping constructor leaves mbImpObjIsRCW as it is.
            mbImpObjIsRCW = true;
        }

        ~Assoc2dConstraintCallback()
        {
            // Passes false, so the finalizer path does not touch other managed objects.
            Dispose(false);
        }

        /// <summary>
        /// Frees the native callback only when this wrapper owns it and still holds it, then nulls
        /// the pointer so a second call does nothing.
        /// </summary>
        private unsafe void DestroyUnmanaged()
        {
            if (m_bAutoDelete && mImpObj != null)
                NativeMethods.CallbackDelete(mImpObj);
            mImpObj = null;
        }

        private void FinalizeUnmanaged() => DestroyUnmanaged();
    }

    public partial class AutoConstrainEvaluationCallback
    {
        internal unsafe AutoConstrainEvaluationCallback(AcAutoConstrainEvaluationCallback* unmanagedObjPtr, bool autoDelete)
        {
            mImpObj = unmanagedObjPtr;
            m_bAutoDelete = autoDelete;
        }

        protected unsafe AutoConstrainEvaluationCallback()
        {
            mImpObj = (AcAutoConstrainEvaluationCallback*)NativeMethods.CallbackNew("AcAutoConstrainEvaluationCallback", this);
            m_bAutoDelete = true;
            mbImpObjIsRCW = true;
        }

        ~AutoConstrainEvaluationCallback()
        {
            Dispose(false);
        }

        private unsafe void DestroyUnmanaged()
        {
            if (m_bAutoDelete && mImpObj != null)
                NativeMethods.CallbackDelete(mImpObj);
            mImpObj = null;
        }

        private void FinalizeUnmanaged() => DestroyUnmanaged();
    }

    public abstract partial class ActionsToEvaluateCallback
    {
        protected unsafe ActionsToEvaluateCallback()
        {
            // Same pattern as the constructors above: a native callback bound to this object and
            // owned by it.
            m_pImpObj = (AcDbActionsToEvaluateCallback*)NativeMethods.CallbackNew("AcDbActionsToEvaluateCallback", this);
            m_bAutoDelete = true;
        }

        private unsafe void DeleteUnmanagedObject()
        {
            // Frees only an owned, non-null pointer and then clears it, so repeated calls are
            // harmless.
            if (m_bAutoDelete && m_pImpObj != null)
                NativeMethods.CallbackDelete(m_pImpObj);
            m_pImpObj = null;
        }
    }

    public abstract partial class AssocVariableCallback
    {
        protected unsafe AssocVariableCallback()
        {
            m_pImpObj = (AcDbAssocVariableCallback*)NativeMethods.CallbackNew("AcDbAssocVariableCallback", this);
            m_bAutoDelete = true;
        }

        private unsafe void ReleaseImpObj()
        {
            if (m_bAutoDelete && m_pImpObj != null)
                NativeMethods.CallbackDelete(m_pImpObj);
            m_pImpObj = null;
        }

        private void FinalizeImpObj() => ReleaseImpObj();
    }

    // ---- collections over native arrays (their items are native pointers)

    public sealed partial class UnderlayItemCollection
    {
        public unsafe int Count
        {
            get
            {
                // The array belongs to m_UnderlayFile, so the count is read through that object's
                // native pointer.
                int count = NativeMethods.ArrayLength(m_UnderlayFile.GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe UnderlayItem this[int index]
        {
            get
            {
                // The item wrapper does not own its native item; the index goes unchecked to the
                // native call, so it must lie in 0..Count-1.
                var item = new UnderlayItem(NativeMethods.ArrayItem(m_UnderlayFile.GetImpObj(), index), false);
                GC.KeepAlive(this);
                return item;
            }
        }
    }

    public sealed partial class DataCellCollection
    {
        public unsafe int Count
        {
            get
            {
                int count = AcDbDataCellArray.length(GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe int Add(DataCell value)
        {
            // Appends at the end, so the new cell's index is the new Count minus one: with 3
            // cells, append makes Count 4 and Add returns 3.
            AcDbDataCellArray.append(GetImpObj(), value.GetImpObj());
            GC.KeepAlive(this);
            return Count - 1;
        }
    }

    public sealed partial class DynamicDimensionDataCollection
    {
        public unsafe int Count
        {
            get
            {
                int count = NativeMethods.ArrayLength(GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe DynamicDimensionData this[int index]
        {
            get
            {
                var item = new DynamicDimensionData(NativeMethods.ArrayItem(GetImpObj(), index), false);
                GC.KeepAlive(this);
                return item;
            }
        }
    }

    internal partial class DynamicDimensionDataCollectionEnumerator
    {
        public virtual object Current
        {
            get
            {
                // Throws before the first MoveNext (m_i still -1) and once the index has run past
                // the last item.
                if (m_i < 0 || m_i >= m_col.Count)
                    throw new InvalidOperationException();
                return m_col[m_i];
            }
        }
    }

    public sealed partial class DynamicBlockReferencePropertyCollection
    {
        public unsafe int Count
        {
            get
            {
                int count = NativeMethods.ArrayLength(GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe DynamicBlockReferenceProperty this[int index]
        {
            get
            {
                var item = new DynamicBlockReferenceProperty(NativeMethods.ArrayItem(GetImpObj(), index), false);
                GC.KeepAlive(this);
                return item;
            }
        }

        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            // Item i lands at array[index + i]; each this[i] makes a new non-owning wrapper, and
            // the array must have room for Count items from index on.
            for (int i = 0; i < Count; i++)
                array.SetValue(this[i], i + index);
        }

        /// <summary>
        /// Disposes the whole collection along with its native array.
        /// </summary>
        private void ReleaseOnFailure() => Dispose();
    }

    internal sealed class DynamicBlockReferencePropertyCollectionEnumerator : System.Collections.IEnumerator
    {
        private readonly DynamicBlockReferencePropertyCollection m_col;
        /// <summary>
        /// Starts before the first item so that the first MoveNext lands on index 0.
        /// </summary>
        private int m_i = -1;

        internal DynamicBlockReferencePropertyCollectionEnumerator(DynamicBlockReferencePropertyCollection col)
        {
            m_col = col;
        }

        /// <summary>
        /// Count is read again on every access, so the check follows the native array as it is now.
        /// </summary>
        public object Current => m_i >= 0 && m_i < m_col.Count ? m_col[m_i] : throw new InvalidOperationException();

        /// <summary>
        /// Pre-increments, so on an empty collection the first call makes m_i 0 and returns false.
        /// </summary>
        public bool MoveNext() => ++m_i < m_col.Count;

        public void Reset() => m_i = -1;
    }

    public sealed partial class GraphNodeCollection
    {
        /// <summary>
        /// A new empty native node array that this wrapper owns.
        /// </summary>
        public unsafe GraphNodeCollection()
            : base(NativeMethods.ObjectNew("AcDbGraphNodeArray"), true)
        {
        }

        public unsafe int Count
        {
            get
            {
                int count = NativeMethods.ArrayLength(GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe GraphNode this[int index]
        {
            get
            {
                // GraphNode.Create picks the wrapper type from the native class, so an xref node
                // comes back as an XrefGraphNode.
                GraphNode node = GraphNode.Create(NativeMethods.ArrayItem(GetImpObj(), index), false);
                GC.KeepAlive(this);
                return node;
            }
            set
            {
                // Stores the node's native pointer, not the managed wrapper.
                NativeMethods.ArraySet(GetImpObj(), index, value.UnmanagedObject);
                GC.KeepAlive(this);
            }
        }

        public int Add(GraphNode value)
        {
            // Inserting at Count appends, so the returned Count - 1 is the new node's index.
            Insert(Count, value);
            return Count - 1;
        }

        public bool Contains(GraphNode value) => IndexOf(value) >= 0;

        public unsafe int IndexOf(GraphNode value)
        {
            int index = NativeMethods.ArrayIndexOf(GetImpObj(), value.UnmanagedObject);
            GC.KeepAlive(this);
            return index;
        }

        public unsafe void Insert(int index, GraphNode value)
        {
            NativeMethods.ArrayInsert(GetImpObj(), index, value.UnmanagedObject);
            GC.KeepAlive(this);
        }

        public void Remove(GraphNode value)
        {
            // An absent node gives -1 and is ignored with no exception.
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        public unsafe void Clear()
        {
            NativeMethods.ArrayClear(GetImpObj());
            GC.KeepAlive(this);
        }
    }

    public partial class GraphNode
    {
        /// <summary>The wrapper of a native graph node: an xref graph node or a plain one.</summary>
        internal static GraphNode Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            // The native class name must match exactly; any other class gets the plain GraphNode
            // wrapper.
            if (NativeMethods.NativeClassName(unmanagedPointer) == "AcDbXrefGraphNode")
                return new XrefGraphNode(unmanagedPointer, autoDelete);
            return new GraphNode(unmanagedPointer, autoDelete);
        }
    }

    public sealed partial class MPolygonCrossingCollection
    {
        public unsafe MPolygonCrossing this[int index]
        {
            get
            {
                var item = new MPolygonCrossing(NativeMethods.ArrayItem(GetImpObj(), index), false);
                GC.KeepAlive(this);
                return item;
            }
            set
            {
                NativeMethods.ArraySet(GetImpObj(), index, value.UnmanagedObject);
                GC.KeepAlive(this);
            }
        }

        public int Add(MPolygonCrossing value)
        {
            // Appends by inserting at Count, then returns that index.
            Insert(Count, value);
            return Count - 1;
        }

        public bool Contains(MPolygonCrossing value) => IndexOf(value) >= 0;

        public unsafe int IndexOf(MPolygonCrossing value)
        {
            int index = NativeMethods.ArrayIndexOf(GetImpObj(), value.UnmanagedObject);
            GC.KeepAlive(this);
            return index;
        }

        public unsafe void Insert(int index, MPolygonCrossing value)
        {
            NativeMethods.ArrayInsert(GetImpObj(), index, value.UnmanagedObject);
            GC.KeepAlive(this);
        }

        public void Remove(MPolygonCrossing value)
        {
            // A crossing not in the collection gives -1 and nothing is removed.
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        public unsafe void RemoveAt(int index)
        {
            NativeMethods.ArrayRemoveAt(GetImpObj(), index);
            GC.KeepAlive(this);
        }

        public unsafe void Clear()
        {
            NativeMethods.ArrayClear(GetImpObj());
            GC.KeepAlive(this);
        }
    }

    public sealed partial class MPolygonCrossing
    {
        internal MPolygonCrossing(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    // ---- iterators over native iterators

    public abstract partial class ObjectContextCollectionEnumerator
    {
        protected internal ObjectContextCollectionEnumerator(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public unsafe ObjectContext Current
        {
            get
            {
                // Throws both before the first MoveNext and once the native iterator reports it is
                // done.
                if (m_bBeforeFirst || NativeMethods.IterDone(GetImpObj()))
                    throw new InvalidOperationException();
                // The context wrapper does not own the native object; the cast fails with
                // InvalidCastException if RXObject.Create gives another type.
                var context = (ObjectContext)RXObject.Create(NativeMethods.IterCurrent(GetImpObj()), false);
                GC.KeepAlive(this);
                return context;
            }
        }

        public unsafe bool MoveNext()
        {
            // The first call starts the native iterator and later calls step it, so the first call
            // already lands on the first context.
            if (m_bBeforeFirst)
                NativeMethods.IterStart(GetImpObj());
            else
                NativeMethods.IterStep(GetImpObj());
            m_bBeforeFirst = false;
            // Reports whether a current item exists after starting or stepping.
            bool more = !NativeMethods.IterDone(GetImpObj());
            GC.KeepAlive(this);
            return more;
        }

        /// <summary>
        /// Only raises the flag; the next MoveNext restarts the native iterator through IterStart.
        /// </summary>
        public void Reset() => m_bBeforeFirst = true;
    }

    public abstract partial class ObjectContextCollection
    {
        public unsafe ObjectContextCollectionEnumerator GetEnumerator()
        {
            // Each call makes a new native iterator owned by the enumerator, so separate
            // enumerations do not share position.
            var enumerator = new ImpObjectContextCollectionEnumerator(NativeMethods.IterNew(GetImpObj()), true);
            GC.KeepAlive(this);
            return enumerator;
        }
    }

    public partial class SectionManager
    {
        public unsafe System.Collections.IEnumerator GetEnumerator()
        {
            // Items come out boxed as ObjectId through the non-generic IEnumerator.
            var enumerator = new SectionManagerIterator(NativeMethods.IterNew(GetImpObj()), true);
            GC.KeepAlive(this);
            return enumerator;
        }
    }

    internal sealed partial class SectionManagerIterator
    {
        public unsafe object Current
        {
            get
            {
                // Boxes the ObjectId the native iterator currently points at; there is no
                // before-first or end check here.
                var id = new ObjectId(NativeMethods.IterCurrent(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
        }
    }

    internal sealed partial class ObjectIterator
    {
        public unsafe object Current
        {
            get
            {
                var id = new ObjectId(NativeMethods.IterCurrent(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
        }
    }

    internal partial class DictionaryIterator
    {
        internal DictionaryIterator(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
            // Marks the iterator so that the first MoveNext does not step past the entry it starts
            // on.
            m_bBeforeFirst = true;
        }

        public unsafe bool MoveNext()
        {
            // The first call only clears the flag, so the native iterator's starting entry is the
            // first one seen; later calls step it.
            if (m_bBeforeFirst)
                m_bBeforeFirst = false;
            else
                NativeMethods.DictionaryIteratorStep(GetImpObj());
            bool more = !NativeMethods.DictionaryIteratorDone(GetImpObj(), true);
            GC.KeepAlive(this);
            return more;
        }

        public unsafe object Key
        {
            get
            {
                string name;
                // Reads the current entry and keeps only its name; the returned id is ignored.
                NativeMethods.DictionaryIteratorEntry(GetImpObj(), true, out name);
                GC.KeepAlive(this);
                return name;
            }
        }

        public unsafe object Value
        {
            get
            {
                string name;
                // Reads the same entry, keeping the returned id and ignoring the name.
                var id = new ObjectId(NativeMethods.DictionaryIteratorEntry(GetImpObj(), true, out name));
                GC.KeepAlive(this);
                return id;
            }
        }

        public object Current => Entry;
    }

    public sealed partial class AssocArray
    {
        /// <summary>The associative array whose array entity is the given one; null when it is none.</summary>
        public static AssocArray GetAssociativeArray(ObjectId entity)
        {
            // A zero body pointer means the entity belongs to no associative array, so the method
            // returns null instead of throwing.
            IntPtr actionBody = NativeMethods.AssocArrayActionBody(entity.OldIdPtr);
            return actionBody == IntPtr.Zero ? null : new AssocArray(entity, new ObjectId(actionBody));
        }
    }

    public partial class AssocCompoundActionParam
    {
        public unsafe ObjectId ParamAtIndex(int index)
        {
            // Wraps the native id for the parameter at that index; the index is passed unchecked.
            var id = new ObjectId(NativeMethods.AssocCompoundActionParamAt(GetImpObj(), index));
            GC.KeepAlive(this);
            return id;
        }
    }

    public partial class Solid3d
    {
        /// <summary>Slices the solid by a plane; the negative half comes back as a new solid when asked for.</summary>
        public virtual unsafe Solid3d Slice(Plane plane, [MarshalAs(UnmanagedType.U1)] bool getNegHalfToo)
        {
            IntPtr negative;
            // A non-zero status throws before any result is used.
            int status = NativeMethods.SolidSlicePlane(GetImpObj(), plane, getNegHalfToo, out negative);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
            // A zero pointer (for instance when the negative half was not asked for) gives null;
            // otherwise the new solid's wrapper owns it (autoDelete true), so it must be added to
            // a database or disposed.
            return negative == IntPtr.Zero ? null : (Solid3d)RXObject.Create(negative, true);
        }

        public virtual unsafe Solid3d Slice(Surface surface, [MarshalAs(UnmanagedType.U1)] bool getNegHalfToo)
        {
            IntPtr negative;
            int status = NativeMethods.SolidSliceSurface(GetImpObj(), surface.GetImpObj(), getNegHalfToo, out negative);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
            return negative == IntPtr.Zero ? null : (Solid3d)RXObject.Create(negative, true);
        }
    }

    public sealed partial class UnderlayLayerCollection
    {
        private unsafe UnderlayLayer GetItem(int index)
        {
            // Unlike the array indexers above, this wrapper owns the native layer it gets
            // (autoDelete true).
            var layer = new UnderlayLayer(NativeMethods.UnderlayLayerAt(m_pRef.GetImpObj(), index), true);
            GC.KeepAlive(this);
            return layer;
        }
    }

    internal partial class SectionVertexCollection
    {
        public virtual unsafe int IndexOf(Point3d item)
        {
            // Linear search that re-reads Count each pass and returns the first index whose vertex
            // equals the item, or -1.
            for (int i = 0; i < Count; i++)
                if (NativeMethods.SectionVertexAt(GetImpObj(), i) == item)
                    return i;
            return -1;
        }

        public virtual unsafe void Insert(int index, Point3d item)
        {
            // Inserts before the given index; a non-zero status, such as for an index out of
            // range, throws.
            int status = NativeMethods.SectionVertexInsert(GetImpObj(), index, item);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
        }

        public virtual unsafe Point3d this[int index]
        {
            get { return NativeMethods.SectionVertexAt(GetImpObj(), index); }
            set
            {
                // Writes the vertex in place, throwing on a non-zero status.
                int status = NativeMethods.SectionVertexSet(GetImpObj(), index, value);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
            }
        }

        /// <summary>
        /// Inserting at Count appends at the end.
        /// </summary>
        public virtual void Add(Point3d item) => Insert(Count, item);

        public virtual void Clear()
        {
            // Removes from the last vertex back to the first, so no vertex is shifted down by a
            // removal.
            while (Count > 0)
                RemoveAt(Count - 1);
        }

        public virtual void CopyTo(Point3d[] array, int arrayIndex)
        {
            // Vertex i goes to array[arrayIndex + i]; the array must have room for Count points
            // from arrayIndex on.
            for (int i = 0; i < Count; i++)
                array[arrayIndex + i] = this[i];
        }
    }

    public partial class TextEditorColumn
    {
        /// <summary>
        /// Wraps the native location marking where the column's text begins or ends.
        /// </summary>
        public unsafe TextEditorLocation StartOfText => TextEditorLocation.Wrap(NativeMethods.TextEditorStartOfText(GetImpObj()));

        public unsafe TextEditorLocation EndOfText => TextEditorLocation.Wrap(NativeMethods.TextEditorEndOfText(GetImpObj()));
    }

    public partial class TextEditorParagraph
    {
        public unsafe TextEditorLocation StartOfText => TextEditorLocation.Wrap(NativeMethods.TextEditorStartOfText(GetImpObj()));

        public unsafe TextEditorLocation EndOfText => TextEditorLocation.Wrap(NativeMethods.TextEditorEndOfText(GetImpObj()));
    }

    public unsafe partial class Polyline
    {
        public Polyline()
            : base(NativeMethods.ObjectNew("AcDbPolyline"), true)
        {
        }

        public Polyline(int vertices)
            : this()
        {
        }

        // A vertex: its point, the bulge of the segment that starts at it, and that segment's start
        // and end widths.
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            // The vertex is inserted at index, and Check throws if the native call fails.
            Check(NativeMethods.PolylineAddVertex(GetImpObj(), index, pt, bulge, startWidth, endWidth));
        }

        public void RemoveVertexAt(int index)
        {
            Check(NativeMethods.PolylineRemoveVertex(GetImpObj(), index));
        }

        public Point2d GetPoint2dAt(int index)
        {
            // X and Y are read with two native calls, field 0 then field 1.
            Point2d point = new Point2d(Vertex(index, 0), Vertex(index, 1));
            GC.KeepAlive(this);
            return point;
        }

        public Point3d GetPoint3dAt(int index)
        {
            Point2d point = GetPoint2dAt(index);
            // The 2D vertex is lifted to 3D with the polyline's Elevation as Z: vertex (2, 3) at
            // elevation 5 gives (2, 3, 5).
            return new Point3d(point.X, point.Y, Elevation);
        }

        public void SetPointAt(int index, Point2d pt)
        {
            // X and Y are written by separate calls, so if the Y write fails the new X stays
            // written.
            Check(NativeMethods.PolylineSetVertex(GetImpObj(), index, 0, pt.X));
            Check(NativeMethods.PolylineSetVertex(GetImpObj(), index, 1, pt.Y));
        }

        /// <summary>
        /// Vertex fields are indexed 0 = X, 1 = Y, 2 = bulge, 3 = start width, 4 = end width, on
        /// both read and write.
        /// </summary>
        public double GetBulgeAt(int index) => Vertex(index, 2);

        public void SetBulgeAt(int index, double bulge) => Check(NativeMethods.PolylineSetVertex(GetImpObj(), index, 2, bulge));

        public double GetStartWidthAt(int index) => Vertex(index, 3);

        public void SetStartWidthAt(int index, double startWidth) => Check(NativeMethods.PolylineSetVertex(GetImpObj(), index, 3, startWidth));

        public double GetEndWidthAt(int index) => Vertex(index, 4);

        public void SetEndWidthAt(int index, double endWidth) => Check(NativeMethods.PolylineSetVertex(GetImpObj(), index, 4, endWidth));

        private double Vertex(int index, int field)
        {
            double value;
            // A failing status throws before the value is returned, so callers never see an unread
            // value.
            Check(NativeMethods.PolylineVertex(GetImpObj(), index, field, out value));
            return value;
        }

        private void Check(int status)
        {
            // KeepAlive is reached only when the status is zero, since the throw leaves the method
            // first.
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }
    }

    public abstract partial class Dimension
    {
        /// <summary>The measured value: a length for linear dimensions, computed from their points.</summary>
        public unsafe double Measurement
        {
            get
            {
                double value;
                // Throws on a non-zero status instead of returning the unset value.
                int status = NativeMethods.DimensionMeasurement(GetImpObj(), out value);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>The number of decimal places of the measurement text.</summary>
        public int Dimdec
        {
            // 4 is the default value handed to ObjectGet with the property name.
            get { return ObjectGet("Dimension.Dimdec", 4); }
            set { ObjectSet("Dimension.Dimdec", value); }
        }

        /// <summary>
        /// The text the dimension shows for a measurement: the measurement itself when the text is
        /// empty, else the text with "&lt;&gt;" standing for the measurement.
        /// </summary>
        public unsafe string FormatMeasurement(double measurement, string dimensionText)
        {
            // The native side builds the text from this dimension's settings and the given
            // measurement.
            string text = NativeMethods.DimensionFormatMeasurement(GetImpObj(), measurement, dimensionText);
            GC.KeepAlive(this);
            return text;
        }
    }

    public partial class RotatedDimension
    {
        public RotatedDimension()
            : base(NativeMethods.ObjectNew("AcDbRotatedDimension"), true)
        {
        }

        public RotatedDimension(double rotation, Point3d line1Point, Point3d line2Point, Point3d dimensionLinePoint, string dimensionText, ObjectId dimensionStyle)
            : this()
        {
            // The native object is already made by this(), so each argument is written through its
            // property setter.
            Rotation = rotation;
            XLine1Point = line1Point;
            XLine2Point = line2Point;
            DimLinePoint = dimensionLinePoint;
            DimensionText = dimensionText;
            // The style is written by name through ObjectSet as the id's native pointer, since no
            // style property is given here.
            ObjectSet("Dimension.DimensionStyle", dimensionStyle.OldIdPtr);
        }

        public Point3d XLine1Point { get => ObjectGet("Dimension.XLine1Point", Point3d.Origin); set => ObjectSet("Dimension.XLine1Point", value); }

        public Point3d XLine2Point { get => ObjectGet("Dimension.XLine2Point", Point3d.Origin); set => ObjectSet("Dimension.XLine2Point", value); }

        public Point3d DimLinePoint { get => ObjectGet("Dimension.DimLinePoint", Point3d.Origin); set => ObjectSet("Dimension.DimLinePoint", value); }
    }

    public partial class AlignedDimension
    {
        public AlignedDimension()
            : base(NativeMethods.ObjectNew("AcDbAlignedDimension"), true)
        {
        }

        public AlignedDimension(Point3d line1Point, Point3d line2Point, Point3d dimensionLinePoint, string dimensionText, ObjectId dimensionStyle)
            : this()
        {
            // Same steps as the rotated constructor, minus the rotation.
            XLine1Point = line1Point;
            XLine2Point = line2Point;
            DimLinePoint = dimensionLinePoint;
            DimensionText = dimensionText;
            ObjectSet("Dimension.DimensionStyle", dimensionStyle.OldIdPtr);
        }

        public Point3d XLine1Point { get => ObjectGet("Dimension.XLine1Point", Point3d.Origin); set => ObjectSet("Dimension.XLine1Point", value); }

        public Point3d XLine2Point { get => ObjectGet("Dimension.XLine2Point", Point3d.Origin); set => ObjectSet("Dimension.XLine2Point", value); }

        public Point3d DimLinePoint { get => ObjectGet("Dimension.DimLinePoint", Point3d.Origin); set => ObjectSet("Dimension.DimLinePoint", value); }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
    public sealed partial class CompositeFilteredBlockIterator
    {
        /// <summary>
        /// False until the first MoveNext, which then starts rather than steps the native iterator.
        /// </summary>
        private bool m_started;

        public unsafe ObjectId Current
        {
            get
            {
                var id = new ObjectId(NativeMethods.IterCurrent(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
        }

        public unsafe bool MoveNext()
        {
            // Later calls step, the first call starts, and the method returns whether an item is
            // current.
            if (m_started)
                NativeMethods.IterStep(GetImpObj());
            else
                NativeMethods.IterStart(GetImpObj());
            m_started = true;
            bool more = !NativeMethods.IterDone(GetImpObj());
            GC.KeepAlive(this);
            return more;
        }

        /// <summary>
        /// Clearing the flag makes the next MoveNext restart the native iterator.
        /// </summary>
        public void Reset() => m_started = false;
    }
}
