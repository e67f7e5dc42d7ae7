/*
 * Keeps a growable list of native-sized integers in the array m_imp, whose first m_count slots
 * hold live items and whose remaining slots are spare capacity. Every path that adds items
 * compares Count with Capacity and calls Grow, which goes through SetCapacity to copy the live
 * prefix into a fresh, larger array. The non-generic IList members unbox their object arguments
 * and forward to the typed members, so both views share one store and one set of bounds checks.
 * The internal members pass the backing array in and out without copying it.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGeIntPtrArray")]
    public class IntPtrCollection : IList
    {
        /// <summary>
        /// Backing store; its Length is what Capacity reports, and it can be longer than Count.
        /// </summary>
        nint[] m_imp = new nint[DefaultSize];
        int m_count;
        public IntPtrCollection()
        {
        }

        /// <summary>
        /// Adopts the given array as storage without copying it, so the caller and this list share
        /// it; count is taken as given.
        /// </summary>
        internal IntPtrCollection(nint[] values, int count)
        {
            m_imp = values;
            m_count = count;
        }


        void ICollection.CopyTo(Array array, int index)
        { Array.Copy(m_imp, 0, array, index, m_count); }

        /// <summary>
        /// Unboxing to nint throws InvalidCastException when the boxed value is of any other type.
        /// </summary>
        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (nint)value; }
        }

        int IList.Add(object value) { return Add((nint)value); }
        bool IList.Contains(object value) { return Contains((nint)value); }
        int IList.IndexOf(object value) { return IndexOf((nint)value); }
        void IList.Insert(int index, object value) { Insert(index, (nint)value); }
        void IList.Remove(object value) { Remove((nint)value); }

        IEnumerator IEnumerable.GetEnumerator()
        { return GetEnumerator(); }

        public virtual object SyncRoot
        { get { return this; } }
        public virtual bool IsSynchronized
        { get { return false; } }


        public virtual bool IsFixedSize
        { get { return false; } }

        public virtual bool IsReadOnly
        { get { return false; } }

        /// <summary>
        /// Valid indexes run from 0 to Count-1; slots past Count exist in the array but are
        /// rejected here.
        /// </summary>
        public virtual nint this[int index]
        {
            get
            {
                if (index < 0 || index >= m_count)
                    throw new ArgumentOutOfRangeException("index");
                return m_imp[index];
            }
            set
            {
                if (index < 0 || index >= m_count)
                    throw new ArgumentOutOfRangeException("index");
                m_imp[index] = value;
            }
        }

        /// <summary>
        /// Shifts the tail left by one slot over the removed item: with Count 5 and index 1,
        /// elements 2..4 move to 1..3 and Count becomes 4.
        /// </summary>
        public virtual void RemoveAt(int index)
        {
            if (index < 0 || index >= m_count)
                throw new ArgumentOutOfRangeException("index");
            nint[] values = m_imp;
            int count = m_count;
            Array.Copy(values, index + 1, values, index, count - index - 1);
            m_count--;
        }

        public virtual void Clear()
        { m_count = 0; }

        public virtual int Count
        { get { return m_count; } }

        public virtual int Capacity
        {
            get
            {
                return m_imp.Length;
            }
            set
            {
                int count = m_count;
                if (value != count)
                {
                    // Shrinking below Count would drop live items, so it is refused.
                    if (value < count)
                        throw new ArgumentOutOfRangeException("value");
                    SetCapacity(value);
                }
            }
        }

        public virtual IntPtrCollectionEnumerator GetEnumerator()
        { return new IntPtrCollectionEnumerator(this); }

        public virtual void TrimToSize()
        { SetCapacity(m_count); }

        /// <summary>
        /// Doubles the capacity when the array is full. The floor of 1 lets a list built with
        /// capacity 0 grow: 0*2 is 0, and Grow(1) then gives 1. Returns the new item's index.
        /// </summary>
        public virtual int Add(nint value)
        {
            if (m_count == Capacity)
            {
                int size = Capacity * 2;
                Grow(((size > 1) ? size : 1));
            }
            m_imp[m_count] = value;
            return m_count++;
        }

        public virtual void AddRange(nint[] range)
        {
            if (range == null)
                throw new ArgumentNullException("range");

            // With Capacity 10, Count 8 and 5 new items, newSize is 13, so the capacity doubles to
            // 20. If the range outgrew the doubled size, newSize itself would be used.
            int newSize = m_count + range.Length;
            if (Capacity < newSize)
            {
                int size = Capacity * 2;
                Grow(((size > newSize) ? size : newSize));
            }
            range.CopyTo(m_imp, m_count);
            m_count = newSize;
        }

        public virtual int IndexOf(nint value)
        {
            int count = m_count;
            for (int i = 0; i < count; i++)
            {
                if (m_imp[i] == value)
                    return i;
            }
            return -1;
        }

        public virtual void Insert(int index, nint value)
        {
            // index must already hold an item (0 to Count-1), so this method rejects index ==
            // Count.
            if (index < 0 || index >= m_count)
                throw new ArgumentOutOfRangeException("index");

            if (m_count == Capacity)
            {
                int size = Capacity * 2;
                Grow(((size > 1) ? size : 1));
            }
            nint[] values = m_imp;
            int count = m_count;
            // Moves items index..Count-1 one slot right; the growth step above guarantees the
            // spare slot.
            Array.Copy(values, index, values, index + 1, count - index);
            m_imp[index] = value;
            m_count++;
        }

        /// <summary>
        /// A missing value makes IndexOf return -1, so RemoveAt then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Remove(nint value)
        { RemoveAt(IndexOf(value)); }

        public virtual bool Contains(nint value)
        { return (IndexOf(value) >= 0); }

        public virtual void CopyTo(nint[] array, int index)
        { Array.Copy(m_imp, 0, array, index, m_count); }

        public virtual nint[] ToArray()
        {
            nint[] values;
            int count = m_count;
            values = new nint[count];
            Array.Copy(m_imp, 0, values, 0, count);
            return values;
        }

        /// <summary>
        /// Copies values, unlike the internal constructor, so later writes to the caller's array do
        /// not reach the list.
        /// </summary>
        public IntPtrCollection(nint[] values)
        {
            m_imp = new nint[values.Length];
            m_count = values.Length;
            values.CopyTo(m_imp, 0);
        }

        /// <summary>
        /// Takes the larger of double the current capacity and hint.
        /// </summary>
        void Grow(int hint)
        {
            int newCapacity = Capacity * 2;
            if (newCapacity <= hint)
                newCapacity = hint;
            SetCapacity(newCapacity);
        }

        /// <summary>
        /// Copies only the first Count items through CopyTo, so value must be at least Count.
        /// </summary>
        void SetCapacity(int value)
        {
            nint[] values = new nint[value];
            CopyTo(values, 0);
            m_imp = values;
        }

        void Copy(nint[] source, int sourceIndex, nint[] destination, int destinationIndex, int length)
        {
            System.Array.Copy(source, sourceIndex, destination, destinationIndex, length);
        }

        /// <summary>
        /// Returns the live backing array itself; only its first Count entries are meaningful.
        /// </summary>
        internal nint[] GetInternalArray()
        {
            return m_imp;
        }

        internal void SetInternalArray(nint[] value, int count)
        {
            m_imp = value;
            m_count = count;
        }

        public const int DefaultSize = 10;
        /// <summary>
        /// Sets only the starting array length; Count stays 0.
        /// </summary>
        public IntPtrCollection(int capacity)
        {
            m_imp = new nint[capacity];
        }
    }
}
