/*
 * Walks a Vector3dCollection by index. MoveNext advances a cursor and reports whether it is still
 * below the collection's Count. Both Current properties read the element at that cursor through
 * the collection's own indexers.
 */
using System;
using System.Collections;

namespace Autodesk.AutoCAD.Geometry
{
    public sealed class Vector3dCollectionEnumerator : IEnumerator
    {
        public Vector3dCollectionEnumerator(Vector3dCollection col)
        {
            m_col = col;
            // Starts before the first element, so the first MoveNext moves to index 0. Reset
            // returns the cursor here.
            m_i = -1;
        }

        public Vector3d Current
        {
            get 
            {
                Vector3d obj = m_col[m_i];
                GC.KeepAlive(this);
                return obj;
            }
        }

        public bool MoveNext()
        {
            m_i++;
            bool result = m_i < m_col.Count;
            GC.KeepAlive(this);
            return result;
        }

        public void Reset()
        {
            m_i = -1;
        }

        object System.Collections.IEnumerator.Current
        {
            get 
            {
                object obj = ((System.Collections.IList)m_col)[m_i];
                GC.KeepAlive(this);
                return obj;
            }
        }

        private Vector3dCollection m_col;
        private int m_i;
    }
}
