using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Keeps a count of contents in a cell, 0 based.</summary>
    public sealed class CellContentsCollection : IEnumerable<CellContent>
    {
        /// <summary>
        /// Holds only the owning cell. Every member asks the native table again by Row and Column,
        /// so results follow the table's current state.
        /// </summary>
        private Cell m_cell;

        // a CellContentsCollection is initiated only if 
        // m_cell.Column and m_cell.Row are both valid
        internal CellContentsCollection(Cell cell)
        {
            m_cell = cell;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.IEnumerableGetEnumerator();
        }

        internal System.Collections.IEnumerator IEnumerableGetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Moves the specified content from its current location 
        /// in the collection to a new location.
        /// </summary>
        /// <param name="fromIndex">The zero-based index of the content to be moved.</param>
        /// <param name="toIndex">The zero-based index indicating the 
        /// desired location of the content after the move is complete.</param>
        public void Move(int fromIndex, int toIndex)
        {
            unsafe
            {
                // Native errors become exceptions. Both indexes are zero-based positions in this
                // cell.
                int step = fromIndex < toIndex ? 1 : -1;
                for (int i = fromIndex; i != toIndex; i += step)
                {
                    Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_swapContents (this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, i, i + step));
                }
            }
            GC.KeepAlive (this);
        }

        /// <summary>
        /// Inserts a new content at the specified zero-based index.
        /// </summary>
        /// <param name="index">Location at which to insert the new content.</param>
        public void InsertAt(int index)
        {
            unsafe
            {
                Acdbmgd.AcDbTable_insertContent(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, index);
            }
            GC.KeepAlive (this);
        }

        /// <summary>
        /// Adds a content to the end of the specified cell content collection.
        /// </summary>
        public void Add()
        {
            unsafe
            {
                // Index -1 asks the native insert to place the new content at the end.
                Acdbmgd.AcDbTable_insertContent(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, -1);
            }
            GC.KeepAlive (this);
        }

        /// <summary>
        /// Removes a content from the collection at the specified index.
        /// </summary>
        /// <param name="index">Location of the element to be removed.</param>
        public void RemoveAt(int index)
        {
            unsafe
            {
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_deleteContent(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, index));
            }
            GC.KeepAlive (this);
        }

        /// <summary>
        /// Clears the entire collection.
        /// </summary>
        public void Clear()
        {
            unsafe
            {
                // This deleteContent call takes no index and acts on the whole cell.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_deleteContent(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column));
            } 
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the count of the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                unsafe
                {
                    int CellContentsCount = Acdbmgd.AcDbTable_getNumContents(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column);
                    // Keeps the wrapper alive until the native count has been read.
                    GC.KeepAlive(this);
                    return CellContentsCount;
                }
            }
        }

        /// <summary>
        /// Returns an enumerator that can iterate over the collection.
        /// </summary>
        /// <returns>Enumerator that implements IEnumerator.</returns>        
        public IEnumerator<CellContent> GetEnumerator()
        {
            return new CellContentsEnumerator(this);
        }

        /// <summary>
        /// Indexer or vector member to return the Cell content 
        /// for any index in the collection, 0 based.
        /// </summary>
        public CellContent this[int i]
        {
            get
            {
                // The bounds are checked against the live Count, which costs one native call on
                // every access. Example: with a Count of 3, only 0, 1 and 2 are accepted.
                if (i < 0 || i >= this.Count)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                // A new wrapper is made on each access. It holds an index, not the content, so
                // after an insert or remove it refers to whatever then sits at that index.
                return new CellContent(m_cell, i);
            }
        }
    }
}
