/*
 * Keeps an ordered, growable list of EntityColor values in a backing array whose first Count slots
 * are live, and exposes it through typed members and the non-generic IList interface. The IList
 * and IEnumerable members cast and forward to the typed ones, which do the bounds checks. Each
 * reallocation in the class goes through SetCapacity, which copies the live prefix into a new
 * array. Growth either doubles the capacity or jumps straight to the size needed. Internal members
 * pass the backing array in and out by reference, and EntityColorCollectionEnumerator walks the
 * live collection by index.
 */
using System;
using System.Collections;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Colors
{
#pragma warning disable 1591

    /// <summary>
    /// A new instance has room for ten entries and a count of zero. Slots at or beyond Count can
    /// hold stale values, but the indexer refuses to reach them.
    /// </summary>
    [Wrapper("AcCmEntityColorArray")]
    public class EntityColorCollection : IList
    {
        /// <summary>
        /// Equal to the initial length of m_imp.
        /// </summary>
        public const int DefaultSize = 10;
        /// <summary>
        /// Number of live entries, held in m_imp[0] to m_imp[m_count-1]. The public members keep it
        /// at or below m_imp.Length.
        /// </summary>
        private int m_count;
        private EntityColor[] m_imp = new EntityColor[10];

        /// <summary>
        /// Picks the larger of hint and double the capacity. With capacity 10, hint 15 gives 20 and
        /// hint 25 gives 25.
        /// </summary>
        private void Grow(int hint)
        {
            int tmp;
            if (Capacity * 2 <= hint)
            {
                tmp = hint;
            }
            else
            {
                tmp = Capacity * 2;
            }
            SetCapacity(tmp);
        }

        /// <summary>
        /// Copies only the first m_count entries into a new array of the given length, so value
        /// must be at least m_count or Array.Copy throws. The Capacity setter checks this before
        /// calling.
        /// </summary>
        private void SetCapacity(int value)
        {
            EntityColor[] dst = new EntityColor[value];
            CopyTo(dst, 0);
            m_imp = dst;
        }

        private void Copy(EntityColor[] source, int sourceIndex, EntityColor[] destination, int destinationIndex, int length)
        {
            Array.Copy(source, sourceIndex, destination, destinationIndex, length);
        }

        /// <summary>
        /// Returns the backing array itself, not a copy, so writes through it change this
        /// collection. Its length is Capacity rather than Count.
        /// </summary>
        internal EntityColor[] GetInternalArray()
        {
            return m_imp;
        }

        /// <summary>
        /// Adopts the array by reference and does not check count against value.Length.
        /// </summary>
        internal void SetInternalArray(EntityColor[] value, int count)
        {
            m_imp = value;
            m_count = count;
        }

        /// <summary>
        /// Copies values, so later changes to the caller's array don't reach the collection. Count
        /// and Capacity both start at values.Length.
        /// </summary>
        public EntityColorCollection(EntityColor[] values)
        {
            m_imp = new EntityColor[values.Length];
            m_count = values.Length;
            values.CopyTo(m_imp, 0);
        }

        /// <summary>
        /// Sets the storage size only; Count stays zero.
        /// </summary>
        public EntityColorCollection(int capacity)
        {
            m_imp = new EntityColor[capacity];
        }

        public EntityColorCollection() { }

        /// <summary>
        /// Unlike the public array constructor, this keeps the caller's array as its storage
        /// without copying.
        /// </summary>
        internal EntityColorCollection(EntityColor[] values, int count)
        {
            m_imp = values;
            m_count = count;
        }

        /// <summary>
        /// Two nulls are equal and one null is not. Otherwise counts must match and entries at each
        /// index must not differ by !=. The loop stops at the first mismatch.
        /// </summary>
        internal static bool IsEqualTo(EntityColorCollection a, EntityColorCollection b)
        {
            if ((a == null) != (b == null))
                return false;
            if ((a == null) && (b == null))
                return true;
            if (a.Count != b.Count)
                return false;
            int i = 0;
            if (0 < a.Count)
            {
                while (true)
                {
                    EntityColor value = b[i];
                    if (a[i] != value)
                        break;
                    i++;
                    if (i >= a.Count)
                        return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies only the live entries into array, starting at position index.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            Array.Copy(m_imp, 0, array, index, m_count);
        }

        /// <summary>
        /// The getter boxes the value; the setter unboxes it into the typed indexer.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (EntityColor)value;
            }
        }

        int IList.Add(object value) { return Add((EntityColor)value); }
        bool IList.Contains(object value) { return Contains((EntityColor)value); }
        int IList.IndexOf(object value) { return IndexOf((EntityColor)value); }
        void IList.Insert(int index, object value) { Insert(index, (EntityColor)value); }
        void IList.Remove(object value) { Remove((EntityColor)value); }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public virtual object SyncRoot { get { return this; } }

        public virtual bool IsSynchronized
        {
            get { return false; }
        }

        public virtual bool IsFixedSize
        {
            get { return false; }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Bounds are checked against Count, not Capacity, so spare slots can't be read or written
        /// here.
        /// </summary>
        public virtual EntityColor this[int index]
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
        /// Shifts later entries down one place. For example, with Count 5, RemoveAt(1) moves
        /// entries 2 to 4 into slots 1 to 3 and Count becomes 4; the old last slot keeps its value.
        /// </summary>
        public virtual void RemoveAt(int index)
        {
            if (index < 0 || index >= m_count)
                throw new ArgumentOutOfRangeException("index");
            Array.Copy(m_imp, index + 1, m_imp, index, m_count - index - 1);
            m_count = m_count - 1;
        }

        /// <summary>
        /// Only resets Count; the array keeps its length and its old contents.
        /// </summary>
        public virtual void Clear()
        {
            m_count = 0;
        }

        public virtual int Count { get { return m_count; } }

        public virtual int Capacity
        {
            get
            {
                return m_imp.Length;
            }
            // A value equal to Count returns without reallocating, and a smaller one throws. Any
            // larger value reallocates through SetCapacity, keeping the live entries.
            set
            {
                int num = m_count;
                if (value == num)
                    return;
                if (value < num)
                    throw new ArgumentOutOfRangeException("value");
                SetCapacity(value);
            }
        }

        public virtual EntityColorCollectionEnumerator GetEnumerator()
        {
            return new EntityColorCollectionEnumerator(this);
        }

        /// <summary>
        /// Reallocates to exactly Count slots. With Count 0 the array becomes empty, and the next
        /// Add grows it to 1.
        /// </summary>
        public virtual void TrimToSize()
        {
            EntityColor[] dst = new EntityColor[m_count];
            CopyTo(dst, 0);
            m_imp = dst;
        }

        /// <summary>
        /// When full, capacity doubles, with an empty array going to 1: capacity 0 becomes 1 and
        /// capacity 10 becomes 20. Returns the slot the value went into, which is the old Count.
        /// </summary>
        public virtual int Add(EntityColor value)
        {
            int num;
            if (m_count == Capacity)
            {
                int tmp;
                if (Capacity * 2 <= 1)
                {
                    tmp = 1;
                }
                else
                {
                    tmp = Capacity * 2;
                }
                SetCapacity(tmp);
            }
            m_imp[m_count] = value;
            num = m_count;
            int a = num;
            m_count = num + 1;
            return a;
        }

        /// <summary>
        /// Grows at most once, to the larger of the needed size and double the capacity. Count 8,
        /// Capacity 10 plus five entries needs 13 and gets 20; Count 0, Capacity 2 plus ten entries
        /// gets 10.
        /// </summary>
        public virtual void AddRange(EntityColor[] range)
        {
            if (range == null)
                throw new ArgumentNullException("range");
            int num = m_count + range.Length;
            if (Capacity < num)
            {
                int tmp;
                if (Capacity * 2 <= num)
                {
                    tmp = num;
                }
                else
                {
                    tmp = Capacity * 2;
                }
                SetCapacity(tmp);
            }
            range.CopyTo(m_imp, m_count);
            m_count = num;
        }

        /// <summary>
        /// Linear search that compares only m_whole. Returns the first matching index, or -1.
        /// </summary>
        public virtual int IndexOf(EntityColor value)
        {
            int whole = value.m_whole;
            EntityColor[] entityColorArray = m_imp;
            for (int index = 0; index < m_count; index++)
            {
                if (entityColorArray[index].m_whole == whole)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// index must name an existing entry, from 0 to Count-1, so this throws on an empty
        /// collection and can't append at Count; appending goes through Add. Growth follows Add,
        /// then entries from index onward shift up one.
        /// </summary>
        public virtual void Insert(int index, EntityColor value)
        {
            if (index < 0 || index >= m_count)
                throw new ArgumentOutOfRangeException("index");
            if (m_count == Capacity)
            {
                int tmp;
                if (Capacity * 2 <= 1)
                {
                    tmp = 1;
                }
                else
                {
                    tmp = Capacity * 2;
                }
                SetCapacity(tmp);
            }
            Array.Copy(m_imp, index, m_imp, index + 1, m_count - index);
            m_imp[index] = value;
            m_count = m_count + 1;
        }

        /// <summary>
        /// Removes only the first match. An absent value makes IndexOf return -1, and RemoveAt then
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Remove(EntityColor value)
        {
            RemoveAt(IndexOf(value));
        }

        public virtual bool Contains(EntityColor value)
        {
            return IndexOf(value) >= 0;
        }

        /// <summary>
        /// Copies Count entries, so the target needs that much room from index onward.
        /// </summary>
        public virtual void CopyTo(EntityColor[] array, int index)
        {
            Array.Copy(m_imp, 0, array, index, m_count);
        }

        /// <summary>
        /// Returns a new array of exactly Count entries, separate from the backing store.
        /// </summary>
        public virtual EntityColor[] ToArray()
        {
            int num = m_count;
            EntityColor[] array = new EntityColor[num];
            Array.Copy(m_imp, 0, array, 0, num);
            return array;
        }
    }

    /// <summary>
    /// Starts at index -1, so MoveNext must come before Current. Reading Current before the start
    /// or past the end throws through the collection's indexer. Each step reads the live
    /// collection, so changes made during a loop alter what is visited rather than raising an
    /// error.
    /// </summary>
    public sealed class EntityColorCollectionEnumerator : IEnumerator
    {
        private EntityColorCollection m_col;
        private int m_i;
        object IEnumerator.Current { get { object obj = ((IList)m_col)[m_i]; GC.KeepAlive(this); return obj; } }

        public EntityColorCollectionEnumerator(EntityColorCollection col)
        {
            m_col = col;
            m_i = -1;
        }

        public EntityColor Current { get { EntityColor obj = m_col[m_i]; GC.KeepAlive(this); return obj; } }

        /// <summary>
        /// Advances first, then compares the new index with the collection's Count at that moment.
        /// </summary>
        public bool MoveNext()
        {
            m_i = m_i + 1;
            bool a = m_i < m_col.Count;
            GC.KeepAlive(this);
            return a;
        }

        public void Reset()
        {
            m_i = -1;
        }
    }

#pragma warning restore 1591

}
