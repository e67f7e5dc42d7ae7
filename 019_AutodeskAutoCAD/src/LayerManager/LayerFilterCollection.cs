/*
 * Keeps layer filters in a list in the order they were added, and exposes their count, read access
 * by index and enumeration.
 */
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.LayerManager
{
    /// <summary>An ordered collection of layer filters.</summary>
    public class LayerFilterCollection : IEnumerable
    {
        private readonly List<LayerFilter> m_filters = new List<LayerFilter>();

        public int Count
        {
            get { return m_filters.Count; }
        }

        /// <summary>
        /// Indexes run from 0 to Count - 1; anything else makes the list throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public LayerFilter this[int index]
        {
            get { return m_filters[index]; }
        }

        public void Add(LayerFilter filter)
        {
            m_filters.Add(filter);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration is handed to LayerFilterCollectionEnumerator, which is given the
            // collection itself.
            return new LayerFilterCollectionEnumerator(this);
        }
    }
}
