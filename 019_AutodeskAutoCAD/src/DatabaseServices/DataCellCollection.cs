/*
 * Exposes a native data-cell array as a non-generic IList of DataCell wrappers, with a companion
 * enumerator. Each member gets the native array through GetImpObj and then calls an
 * AcDbDataCellArray routine, or, for reads, computes the element's address directly from the
 * array's m_DataCells base. The IList members that take object cast to DataCell and forward to the
 * typed methods, so a value of another type throws InvalidCastException. Count is read again on
 * every check, so enumeration and copying follow the array's current length rather than a snapshot
 * taken at the start.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using System;
    using System.Collections;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// Walks the collection by index; m_i starts at -1 so the first MoveNext lands on element 0.
    /// </summary>
    sealed class DataCellCollectionEnumerator : IEnumerator
    {
        DataCellCollection m_col;
        int m_i;

        protected internal DataCellCollectionEnumerator(DataCellCollection collection)
        {
            m_col = collection;
            m_i = -1;
        }

        public unsafe object Current
        {
            get
            {
                if (m_i >= 0 && m_i < m_col.Count)
                {
                    // The element's address is the base plus 16 bytes per index, so index 3 sits
                    // 48 bytes past m_DataCells.
                    var ret_val = DataCell.CopyFromUnmanagedObject((IntPtr)((long)m_i * 16 + (long)(void*)m_col.GetImpObj()->m_DataCells));
                    GC.KeepAlive(this);
                    return ret_val;
                }
                else
                {
                    // Reached before the first MoveNext, after MoveNext has returned false, or
                    // once the array has shrunk below m_i.
                    throw new InvalidOperationException();
                }
            }
        }

        public bool MoveNext()
        {
            m_i++;
            // With Count 2, successive calls give 0 true, 1 true, then 2 false; m_i keeps growing
            // on any later calls.
            var ret_val = m_i < m_col.Count;
            GC.KeepAlive(this);
            return ret_val;
        }

        public void Reset()
        {
            m_i = -1;
        }
    }

    [Wrapper("AcDbDataCellArray")]

    public sealed partial class DataCellCollection : DisposableWrapper, IList
    {
        // Internal constructor

        protected DataCellCollection(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AcDbDataCellArray* GetImpObj()
        {
            var ret_val = (AcDbDataCellArray*)UnmanagedObject.ToPointer();
            // Keeps this wrapper reachable until the native pointer has been taken, like the other
            // KeepAlive calls after native access here.
            GC.KeepAlive(this);
            return ret_val;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            if (0 < Count)
            {

                for (int i = 0; i < Count; i++)
                {
                    // SetValue lets any Array whose element type accepts DataCell be filled; slots
                    // index through index+Count-1 are written.
                    array.SetValue(this[i], i + index);
                }
            }
            GC.KeepAlive(this);
        }

        object ICollection.SyncRoot =>
            null;

        bool ICollection.IsSynchronized =>
            false;

        bool IList.IsFixedSize =>
            false;

        bool IList.IsReadOnly =>
            false;

        int IList.Add(object value)
        {
            return Add((DataCell)value);
        }

        bool IList.Contains(object value)
        {
            return Contains((DataCell)value);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((DataCell)value);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (DataCell)value);
        }

        void IList.Remove(object value)
        {
            Remove((DataCell)value);
        }

        object IList.this[int index]
        {
            get => this[index];
            set => this[index] = (DataCell)value;
        }

        public unsafe DataCell this[int index]
        {
            get
            {
                var ret_val = DataCell.CopyFromUnmanagedObject((IntPtr)((long)index * 16 + (long)(void*)GetImpObj()->m_DataCells));
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                // Stores the given cell's native object at index through setAt.
                AcDbDataCellArray.setAt(GetImpObj(), index, value.GetImpObj());
                GC.KeepAlive(this);
            }
        }

        public unsafe void RemoveAt(int index)
        {
            AcDbDataCellArray.removeAt(GetImpObj(), index);
            GC.KeepAlive(this);
        }

        public unsafe void Clear()
        {
            // Clearing sets the logical length to 0 rather than removing cells one by one.
            AcDbDataCellArray.setLogicalLength(GetImpObj(), 0);
            GC.KeepAlive(this);
        }

        public IEnumerator GetEnumerator()
        {
            return new DataCellCollectionEnumerator(this);
        }

        public unsafe int IndexOf(DataCell value)
        {
            var ret_val = -1;
            var e = AcDbDataCellArray.find(GetImpObj(), value.GetImpObj(), 0);
            // find already reports a miss as -1, so its result passes through unchanged in either
            // case.
            ret_val = e == -1 ? ret_val : e;
            GC.KeepAlive(this);
            return ret_val;
        }

        public unsafe void Insert(int index, DataCell value)
        {
            AcDbDataCellArray.insertAt(GetImpObj(), index, value.GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe void Remove(DataCell value)
        {
            // Only the first match searched from position 0 is removed; a value that is not found
            // leaves the array as it is.
            var index = AcDbDataCellArray.find(GetImpObj(), value.GetImpObj(), 0);
            if (index != -1)
                AcDbDataCellArray.removeAt(GetImpObj(), index);
            GC.KeepAlive(this);
        }

        public unsafe bool Contains(DataCell value)
        {
            var ret_val = AcDbDataCellArray.find(GetImpObj(), value.GetImpObj(), 0) == -1 ? 0 : 1;
            GC.KeepAlive(this);
            return ret_val != 0;
        }

        public void CopyTo(DataCell[] array, int index)
        {
            if (0 < Count)
            {

                for (int i = 0; i < Count; i++)
                {
                    DataCell e = this[i];
                    // With index 2 and Count 3, the cells land in array[2], array[3] and array[4].
                    array[i + index] = e;
                }
            }
        }
    }
}
