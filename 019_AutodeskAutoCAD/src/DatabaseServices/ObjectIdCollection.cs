/*
 * Stores object ids as raw native id values in a managed list and converts to and from ObjectId in
 * every member, so the typed view and the IList view share one store. The first call to GetImpObj
 * builds a native array from that list, and the finalizer deletes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// An ordered list of object ids. The list of native ids is shared with the native array that
    /// GetImpObj hands to the native core, so what either side stores the other reads.
    /// </summary>
    [Wrapper("AcDbObjectIdArray")]
    public sealed class ObjectIdCollection : IList
    {
        private readonly List<IntPtr> m_ids = new List<IntPtr>();
        private IntPtr m_imp;

        public ObjectIdCollection()
        {
        }

        public ObjectIdCollection(ObjectId[] values)
        {
            foreach (ObjectId id in values)
                m_ids.Add(id.OldIdPtr);
        }

        public int Count => m_ids.Count;

        public ObjectId this[int index]
        {
            get { return new ObjectId(m_ids[index]); }
            set { m_ids[index] = value.OldIdPtr; }
        }

        /// <summary>
        /// Duplicates are allowed; returns the new id's index, for example 2 when two ids were
        /// already held.
        /// </summary>
        public int Add(ObjectId value)
        {
            m_ids.Add(value.OldIdPtr);
            return m_ids.Count - 1;
        }

        /// <summary>
        /// Compares raw native values, so two ObjectIds holding the same native id match.
        /// </summary>
        public bool Contains(ObjectId value) => m_ids.Contains(value.OldIdPtr);

        public int IndexOf(ObjectId value) => m_ids.IndexOf(value.OldIdPtr);

        public void Insert(int index, ObjectId value) => m_ids.Insert(index, value.OldIdPtr);

        /// <summary>
        /// Removes only the first match; an id that is not present leaves the list unchanged.
        /// </summary>
        public void Remove(ObjectId value) => m_ids.Remove(value.OldIdPtr);

        public void RemoveAt(int index) => m_ids.RemoveAt(index);

        public void Clear() => m_ids.Clear();

        /// <summary>
        /// Throws if the array has fewer than index + Count slots.
        /// </summary>
        public void CopyTo(ObjectId[] array, int index)
        {
            for (int i = 0; i < m_ids.Count; i++)
                array[index + i] = new ObjectId(m_ids[i]);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a snapshot, so changing the collection inside a foreach does not throw.
            foreach (IntPtr id in m_ids.ToArray())
                yield return new ObjectId(id);
        }

        /// <summary>The native id array; its items are this collection's list.</summary>
        internal unsafe AcDbObjectIdArray* GetImpObj()
        {
            // Built only once; later calls return the same native array.
            if (m_imp == IntPtr.Zero)
                m_imp = NativeMethods.ObjectIdArrayNew(m_ids);
            return (AcDbObjectIdArray*)m_imp;
        }

        ~ObjectIdCollection()
        {
            if (m_imp != IntPtr.Zero)
                NativeMethods.ObjectIdArrayDelete(m_imp);
        }

        object IList.this[int index] { get => this[index]; set => this[index] = (ObjectId)value; }
        /// <summary>
        /// A value that is not an ObjectId throws InvalidCastException, and null throws
        /// NullReferenceException on unboxing.
        /// </summary>
        int IList.Add(object value) => Add((ObjectId)value);
        bool IList.Contains(object value) => Contains((ObjectId)value);
        int IList.IndexOf(object value) => IndexOf((ObjectId)value);
        void IList.Insert(int index, object value) => Insert(index, (ObjectId)value);
        void IList.Remove(object value) => Remove((ObjectId)value);
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < m_ids.Count; i++)
                array.SetValue(new ObjectId(m_ids[i]), index + i);
        }
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
    }
}
