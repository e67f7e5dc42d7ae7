/*
 * Thin managed wrappers over native drawing-database objects, plus a few managed-only value types
 * and a bridge to native resbuf chains. Each wrapper constructor passes an unmanaged pointer and
 * an autoDelete flag to its base. The internal GetImpObj methods recast the base's pointer as the
 * matching native type. The hyperlink collection and the id mapping read through native calls on
 * that pointer and call GC.KeepAlive so the wrapper stays reachable until each call returns.
 * Multiline-style elements, id pairs and subentity paths are managed data; a subentity path
 * reaches native code only through its two copy methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Wrapper classes of the drawing-database API that its callers name and this fragment lacks,
    // with the members the callers use.

    [Wrapper("AcDb3dProfile")]
    public class Profile3d : RXObject
    {
        /// <summary>
        /// Hides the base method with new so callers get a typed pointer; the cast only
        /// reinterprets the base pointer and checks nothing.
        /// </summary>
        internal new unsafe AcDb3dProfile* GetImpObj()
        {
            return (AcDb3dProfile*)base.GetImpObj();
        }

        /// <summary>
        /// autoDelete goes to the base unchanged; it tells the base whether this wrapper deletes
        /// the native object when released.
        /// </summary>
        protected internal Profile3d(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbLoftProfile")]
    public class LoftProfile : Profile3d
    {
        /// <summary>
        /// Declares no members of its own, so GetImpObj still yields the Profile3d pointer type.
        /// </summary>
        protected internal LoftProfile(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbDataLink")]
    public class DataLink : DBObject
    {
        internal new unsafe AcDbDataLink* GetImpObj()
        {
            return (AcDbDataLink*)base.GetImpObj();
        }

        protected internal DataLink(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbSubentRef")]
    public class SubentRef : GeomRef
    {
        /// <summary>
        /// Has no typed GetImpObj of its own; the inherited GeomRef one applies.
        /// </summary>
        protected internal SubentRef(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbPathRef")]
    public class PathRef : GeomRef
    {
        internal new unsafe AcDbPathRef* GetImpObj()
        {
            return (AcDbPathRef*)base.GetImpObj();
        }

        protected internal PathRef(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbCompoundObjectId")]
    public class CompoundObjectId : RXObject
    {
        internal new unsafe AcDbCompoundObjectId* GetImpObj()
        {
            return (AcDbCompoundObjectId*)base.GetImpObj();
        }

        protected internal CompoundObjectId(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbAbstractViewTableRecord")]
    public abstract class AbstractViewTableRecord : SymbolTableRecord
    {
        internal new unsafe AcDbAbstractViewTableRecord* GetImpObj()
        {
            return (AcDbAbstractViewTableRecord*)base.GetImpObj();
        }

        /// <summary>
        /// The class is abstract, so this constructor only ever runs for a subclass.
        /// </summary>
        protected internal AbstractViewTableRecord(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbRasterImage")]
    public class RasterImage : Entity
    {
        internal new unsafe AcDbRasterImage* GetImpObj()
        {
            return (AcDbRasterImage*)base.GetImpObj();
        }

        protected internal RasterImage(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>A grip of an entity, as grip overrules hand them out.</summary>
    public abstract class GripData
    {
    }

    [Wrapper("AcDbDynamicDimensionData")]
    public class DynamicDimensionData : DisposableWrapper
    {
        protected internal DynamicDimensionData(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>One line of a multiline style: its offset, colour and linetype.</summary>
    public sealed class MlineStyleElement
    {
        public MlineStyleElement(double offset, Color color, ObjectId linetype)
        {
            Offset = offset;
            Color = color;
            LinetypeId = linetype;
        }

        public double Offset { get; set; }

        public Color Color { get; set; }

        public ObjectId LinetypeId { get; set; }
    }

    /// <summary>
    /// A plain managed list that never reaches native code; an index outside 0..Count-1 throws
    /// ArgumentOutOfRangeException from the list.
    /// </summary>
    public sealed class MlineStyleElementCollection : IEnumerable
    {
        private readonly List<MlineStyleElement> m_items = new List<MlineStyleElement>();

        public int Count => m_items.Count;

        public MlineStyleElement this[int index] => m_items[index];

        /// <summary>
        /// Appends at the end and returns the new item's index: with two items already held, the
        /// new one gets index 2.
        /// </summary>
        public int Add(MlineStyleElement item, bool checkOffset)
        {
            m_items.Add(item);
            return m_items.Count - 1;
        }

        public void RemoveAt(int index) => m_items.RemoveAt(index);

        public void Clear() => m_items.Clear();

        /// <summary>
        /// The enumerator is given this collection itself rather than a copy.
        /// </summary>
        public IEnumerator GetEnumerator() => new MlineStyleElementCollectionEnumerator(this);
    }

    [Wrapper("AcDbTextEditor")]
    public class TextEditor : DisposableWrapper
    {
        protected internal TextEditor(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>Whether typing a list marker starts a bulleted or numbered list.</summary>
        public unsafe bool AutoListEnabled => NativeMethods.TextEditorFlag(UnmanagedObject.ToPointer(), "TextEditor.AutoListEnabled");

        /// <summary>Whether the selected paragraphs are numbered.</summary>
        public unsafe bool NumberingEnabled => NativeMethods.TextEditorFlag(UnmanagedObject.ToPointer(), "TextEditor.NumberingEnabled");
    }

    [Wrapper("AcDbDynBlockReferenceProperty")]
    public sealed class DynamicBlockReferenceProperty : DisposableWrapper
    {
        /// <summary>
        /// Internal, so only code in this assembly can wrap a dynamic-block property.
        /// </summary>
        internal DynamicBlockReferenceProperty(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbHyperlinkCollection")]
    public sealed class HyperLinkCollection : DisposableWrapper, IEnumerable
    {
        internal HyperLinkCollection(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe int Count
        {
            get
            {
                // Reads the length from the native array behind this wrapper.
                int count = NativeMethods.ArrayLength(UnmanagedObject.ToPointer());
                // Keeps this wrapper reachable until the native call has returned, so its release
                // cannot free the native array mid-call.
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe HyperLink this[int index]
        {
            get
            {
                // The index goes to native code unchecked; autoDelete false means disposing the
                // returned HyperLink leaves the native item in place.
                HyperLink item = new HyperLink(NativeMethods.ArrayItem(UnmanagedObject.ToPointer(), index), false);
                GC.KeepAlive(this);
                return item;
            }
        }

        public IEnumerator GetEnumerator() => new HyperLinkEnumerator(this);
    }

    /// <summary>A pair of ids of a deep clone: the source object's and its copy's.</summary>
    public struct IdPair
    {
        public IdPair(ObjectId key, ObjectId value, bool isCloned, bool isPrimary, bool isOwnerXlated)
        {
            Key = key;
            Value = value;
            IsCloned = isCloned;
            IsPrimary = isPrimary;
            IsOwnerXlated = isOwnerXlated;
        }

        public ObjectId Key { get; set; }

        public ObjectId Value { get; set; }

        public bool IsCloned { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsOwnerXlated { get; set; }
    }

    /// <summary>The id pairs of a deep clone.</summary>
    [Wrapper("AcDbIdMapping")]
    public sealed class IdMapping : DisposableWrapper, IEnumerable
    {
        /// <summary>
        /// Creates a fresh native id mapping that this wrapper owns (autoDelete true).
        /// </summary>
        public IdMapping()
            : base(NativeMethods.ObjectNew("AcDbIdMapping"), true)
        {
        }

        public unsafe IEnumerator GetEnumerator()
        {
            // Each call creates a new native iterator, so separate enumerations start
            // independently.
            IntPtr iterator = NativeMethods.IdMappingIterator(UnmanagedObject.ToPointer());
            GC.KeepAlive(this);
            // The enumerator receives true, so it owns the iterator, not the mapping.
            return new IdMappingEnumerator(iterator, true);
        }
    }

    /// <summary>A path of ids down to a subentity.</summary>
    public struct FullSubentityPath
    {
        /// <summary>
        /// Null in a default struct, since its fields start zeroed; GetObjectIds hides that case.
        /// </summary>
        private ObjectId[] m_ids;

        public FullSubentityPath(ObjectId[] objectIds, SubentityId subentId)
        {
            // Stores the caller's array itself, not a copy, so later changes to that array show in
            // the path.
            m_ids = objectIds;
            SubentId = subentId;
        }

        /// <summary>
        /// Gives an empty array when no ids were set; otherwise the stored array, which a caller
        /// can change in place.
        /// </summary>
        public ObjectId[] GetObjectIds() => m_ids ?? new ObjectId[0];

        public SubentityId SubentId { get; set; }

        /// <summary>
        /// Writes the ids and subentity id into an existing native path; a default path writes zero
        /// ids.
        /// </summary>
        internal unsafe void CopyToUnmanagedObject(IntPtr path) => NativeMethods.SubentityPathSet(path.ToPointer(), GetObjectIds(), SubentId);

        internal static unsafe FullSubentityPath CopyFromUnmanagedObject(IntPtr path)
        {
            ObjectId[] ids;
            SubentityId subent;
            // Both parts come back as out values and are wrapped as a new managed path.
            NativeMethods.SubentityPathGet(path.ToPointer(), out ids, out subent);
            return new FullSubentityPath(ids, subent);
        }
    }

    /// <summary>A subentity of an entity: its type and index.</summary>
    public struct SubentityId
    {
        public SubentityId(SubentityType type, IntPtr index)
        {
            Type = type;
            IndexPtr = index;
        }

        public SubentityType Type { get; set; }

        /// <summary>
        /// The index is pointer-sized, so it has the native width in both 32- and 64-bit processes.
        /// </summary>
        public IntPtr IndexPtr { get; set; }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed partial class ResultBuffer
    {
        /// <summary>A native resbuf chain holding the values (null for none).</summary>
        internal static unsafe resbuf* TypedValuesToResbuf(TypedValue[] values) => NativeMethods.ResbufNew(values);

        /// <summary>
        /// Inverse of TypedValuesToResbuf: reads the chain's values into a managed array.
        /// </summary>
        internal static unsafe TypedValue[] ResbufToTypedValues(resbuf* rb) => NativeMethods.ResbufValues(rb);

        /// <summary>The values of a native resbuf chain as a result buffer; null for none.</summary>
        internal static unsafe object ResbufToObject(resbuf* rb) => rb == null ? null : new ResultBuffer(ResbufToTypedValues(rb));
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>What a point-cloud extraction reports its progress to, and asks whether to stop.</summary>
    public interface IPointCloudExtractionProgressCallback
    {
        void UpdateProgress(int percent);

        void UpdateCaption(string caption);

        /// <summary>
        /// Polled by the extraction to learn whether to stop; Cancel below is how a stop is
        /// requested.
        /// </summary>
        bool Cancelled();

        void Cancel();
    }
}
