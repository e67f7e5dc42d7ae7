/*
 * Steps through a Line2dCollection by index, reading each element through the collection's indexer
 * rather than from a copy.
 */
using System;
using System.Collections;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Walks a Line2dCollection from its first element to its last.</summary>
    internal sealed class Line2dCollectionEnumerator : IEnumerator
    {
        private readonly Line2dCollection m_col;
        private int m_i;

        internal Line2dCollectionEnumerator(Line2dCollection collection)
        {
            m_col = collection;
            // Starts before the first element, so MoveNext must run before Current is read.
            m_i = -1;
        }

        public object Current
        {
            get { return m_col[m_i]; }
        }

        public bool MoveNext()
        {
            m_i++;
            // Count is read on every step, so lines added or removed during the walk change where
            // it stops.
            return m_i < m_col.Count;
        }

        public void Reset()
        {
            m_i = -1;
        }
    }
}
