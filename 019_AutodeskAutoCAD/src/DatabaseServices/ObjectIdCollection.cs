using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An ordered list of object ids.</summary>
    [Wrapper("AcDbObjectIdArray")]
    public sealed class ObjectIdCollection : IList
    {
        private readonly List<ObjectId> m_ids = new List<ObjectId>();

        public ObjectIdCollection()
        {
        }

        public ObjectIdCollection(ObjectId[] values)
        {
            m_ids.AddRange(values);
        }

        public int Count => m_ids.Count;

        public ObjectId this[int index]
        {
            get { return m_ids[index]; }
            set { m_ids[index] = value; }
        }

        public int Add(ObjectId value)
        {
            m_ids.Add(value);
            return m_ids.Count - 1;
        }

        public bool Contains(ObjectId value) => m_ids.Contains(value);

        public int IndexOf(ObjectId value) => m_ids.IndexOf(value);

        public void Insert(int index, ObjectId value) => m_ids.Insert(index, value);

        public void Remove(ObjectId value) => m_ids.Remove(value);

        public void RemoveAt(int index) => m_ids.RemoveAt(index);

        public void Clear() => m_ids.Clear();

        public void CopyTo(ObjectId[] array, int index) => m_ids.CopyTo(array, index);

        public IEnumerator GetEnumerator() => m_ids.GetEnumerator();

        object IList.this[int index] { get => this[index]; set => this[index] = (ObjectId)value; }
        int IList.Add(object value) => Add((ObjectId)value);
        bool IList.Contains(object value) => Contains((ObjectId)value);
        int IList.IndexOf(object value) => IndexOf((ObjectId)value);
        void IList.Insert(int index, object value) => Insert(index, (ObjectId)value);
        void IList.Remove(object value) => Remove((ObjectId)value);
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)m_ids).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
    }
}
