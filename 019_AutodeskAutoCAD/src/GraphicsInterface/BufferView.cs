/*
 * Non-generic collection view over raw memory that implements IEnumerable and ICollection and
 * hands elements out as object. It holds float, ushort and uint pointers with a stride, length and
 * index. The nested Enumerator keeps parallel pointers plus its own index, count and read-only
 * flag.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public class BufferView : IEnumerable, ICollection
    {
        private bool m_readonly;
        /// <summary>
        /// Unsafe pointers require the assembly to be compiled with unsafe code enabled, and the
        /// garbage collector does not track the memory they point to.
        /// </summary>
        private unsafe float* m_pFloatImp;
        private unsafe ushort* m_pShortImp;
        private unsafe uint* m_pIntImp;
        private int m_stride;
        private int m_length;
        private int m_index;

        public int Stride { get; }
        public virtual int Count { get; }
        public virtual object SyncRoot { get; }
        public virtual bool IsSynchronized { get; }
        public object this[int idx] { set { } }
        public virtual void CopyTo(Array array, int index) { }

        /// <summary>
        /// Private enumerator that also implements IDisposable with the virtual Dispose(bool)
        /// pattern.
        /// </summary>
        private class Enumerator : IEnumerator, IDisposable
        {
            private unsafe float* m_floatlist;
            private unsafe ushort* m_shortlist;
            private unsafe uint* m_intlist;
            private int m_index;
            private int m_count;
            private bool m_readonly;

            object IEnumerator.Current { get; }
            public virtual object Current { set { } }
            public virtual void Reset() { }
            protected virtual void Dispose(bool disposing) { }
            public void Dispose() { }
        }
    }
}
