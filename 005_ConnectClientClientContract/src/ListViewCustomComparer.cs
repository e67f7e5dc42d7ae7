using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Connect.Client.ClientContract
{
    /// <summary>
    /// Base of the comparers that sort a list view by several columns (a list collection view's
    /// CustomSort). The columns are compared in the order they were added, each in its own
    /// direction; a subclass compares two items column by column.
    /// </summary>
    public abstract class ListViewCustomComparer : IComparer
    {
        /// <summary>The sort columns and their directions.</summary>
        protected Dictionary<string, ListSortDirection> sortColumns = new Dictionary<string, ListSortDirection>();

        private readonly List<string> m_order = new List<string>();

        /// <summary>
        /// Sorts by the column too, after those added before; a column added again keeps its place
        /// and takes the new direction.
        /// </summary>
        public void AddSort(string sortColumn, ListSortDirection direction)
        {
            if (!sortColumns.ContainsKey(sortColumn))
                m_order.Add(sortColumn);
            sortColumns[sortColumn] = direction;
        }

        /// <summary>The sort columns, first column first.</summary>
        protected List<string> GetSortColumnList()
        {
            return new List<string>(m_order);
        }

        public abstract int Compare(object x, object y);
    }
}
