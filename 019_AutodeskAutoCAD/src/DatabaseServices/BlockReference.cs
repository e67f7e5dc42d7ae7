/*
 * Wrappers for block insertions and their attributes. A BlockReference keeps its position, scale,
 * rotation and block id as keyed native values: ObjectGet reads each with a default and ObjectSet
 * writes it. It reads its name and attribute ids with native calls. AttributeCollection is a view
 * made fresh on each access; it holds only its owner and asks the native side for the attribute
 * ids on every call. AttributeReference and AttributeDefinition read the tag and multiline text
 * under the same keys.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An insertion of a block: where, at what scale and turned how far, with its attributes.</summary>
    [Wrapper("AcDbBlockReference")]
    public class BlockReference : Entity
    {
        /// <summary>
        /// Makes an owning native object, then stores the position and the block id as its raw
        /// OldIdPtr; BlockTableRecord rebuilds an ObjectId from that pointer.
        /// </summary>
        public BlockReference(Point3d position, ObjectId blockTableRecord) : base(NativeMethods.ObjectNew("AcDbBlockReference"), true)
        {
            Position = position;
            ObjectSet("BlockReference.BlockTableRecord", blockTableRecord.OldIdPtr);
        }

        protected internal BlockReference(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// A reference whose block was never set yields an ObjectId made from IntPtr.Zero.
        /// </summary>
        public ObjectId BlockTableRecord => new ObjectId(ObjectGet("BlockReference.BlockTableRecord", IntPtr.Zero));

        /// <summary>The name of the inserted block.</summary>
        public unsafe string Name
        {
            get
            {
                string name = NativeMethods.BlockReferenceName(GetImpObj());
                // Keeps the wrapper reachable until the native call has returned, so it cannot be
                // finalized while the raw pointer from GetImpObj is in use.
                GC.KeepAlive(this);
                return name;
            }
        }

        /// <summary>
        /// Unset values read as the origin, a uniform scale of 1.0 and a rotation of 0.0.
        /// </summary>
        public Point3d Position { get => ObjectGet("BlockReference.Position", Point3d.Origin); set => ObjectSet("BlockReference.Position", value); }
        public Scale3d ScaleFactors { get => ObjectGet("BlockReference.ScaleFactors", new Scale3d(1.0)); set => ObjectSet("BlockReference.ScaleFactors", value); }
        public double Rotation { get => ObjectGet("BlockReference.Rotation", 0.0); set => ObjectSet("BlockReference.Rotation", value); }

        public AttributeCollection AttributeCollection => new AttributeCollection(this);
    }

    /// <summary>The attribute references of a block reference, by id, in the order they were appended.</summary>
    public sealed class AttributeCollection : IEnumerable
    {
        private readonly BlockReference m_owner;

        internal AttributeCollection(BlockReference owner)
        {
            m_owner = owner;
        }

        public unsafe int Count
        {
            // Fetches the whole id list natively just to count it, so each Count costs a full
            // native query.
            get { return NativeMethods.AttributeIds(m_owner.GetImpObj()).Count; }
        }

        public unsafe ObjectId this[int index]
        {
            get { return new ObjectId(NativeMethods.AttributeIds(m_owner.GetImpObj())[index]); }
        }

        /// <summary>Adds a new attribute to the reference, which must be in a database.</summary>
        public unsafe ObjectId AppendAttribute(AttributeReference attribute)
        {
            IntPtr stub;
            // A nonzero status is turned into a managed exception; on success the stub from the
            // native side becomes the new attribute's id.
            int status = NativeMethods.BlockReferenceAppendAttribute(m_owner.GetImpObj(), attribute.GetImpObj(), out stub);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            return new ObjectId(stub);
        }

        public unsafe IEnumerator GetEnumerator()
        {
            // Copies the ids into a new collection first, so attributes appended during the
            // enumeration are not seen by it.
            var ids = new ObjectIdCollection();
            foreach (IntPtr stub in NativeMethods.AttributeIds(m_owner.GetImpObj()))
                ids.Add(new ObjectId(stub));
            return ids.GetEnumerator();
        }
    }

    /// <summary>The value of an attribute in one block reference.</summary>
    [Wrapper("AcDbAttribute")]
    public class AttributeReference : DBText
    {
        public AttributeReference() : base(NativeMethods.ObjectNew("AcDbAttribute"), true)
        {
        }

        protected internal AttributeReference(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public string Tag { get => ObjectGet("Attribute.Tag", string.Empty); set => ObjectSet("Attribute.Tag", value); }
        /// <summary>
        /// True only when a non-null multiline text is stored under the key; the same key backs
        /// MTextAttribute.
        /// </summary>
        public bool IsMTextAttribute => ObjectGet<MText>("Attribute.MText", null) != null;
        public MText MTextAttribute { get => ObjectGet<MText>("Attribute.MText", null); set => ObjectSet("Attribute.MText", value); }
    }

    /// <summary>The definition of an attribute in a block: its tag, prompt and default value.</summary>
    [Wrapper("AcDbAttributeDefinition")]
    public class AttributeDefinition : DBText
    {
        public AttributeDefinition() : base(NativeMethods.ObjectNew("AcDbAttributeDefinition"), true)
        {
        }

        protected internal AttributeDefinition(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Uses the same tag and multiline text keys as AttributeReference; Prompt reads as an
        /// empty string until set.
        /// </summary>
        public string Tag { get => ObjectGet("Attribute.Tag", string.Empty); set => ObjectSet("Attribute.Tag", value); }
        public string Prompt { get => ObjectGet("AttributeDefinition.Prompt", string.Empty); set => ObjectSet("AttributeDefinition.Prompt", value); }
        public bool IsMTextAttributeDefinition => ObjectGet<MText>("Attribute.MText", null) != null;
        public MText MTextAttributeDefinition { get => ObjectGet<MText>("Attribute.MText", null); set => ObjectSet("Attribute.MText", value); }
    }
}
