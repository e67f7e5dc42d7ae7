/*
 * Wraps a native table entity and works on it in terms of cells. Table resizes itself and inserts
 * or deletes rows and columns through native calls, and Check turns each returned status into an
 * exception. RowsCollection and ColumnsCollection read their counts from the native table on every
 * access. Cells builds an inclusive range over the whole grid from those two counts, and CellRange
 * reads or writes values one cell at a time over such a range. TableEnumerator drives a native
 * table iterator: it starts the iterator on the first MoveNext, steps it afterwards, and frees it
 * on Dispose when it owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A table entity: a grid of cells, reached through its rows, its columns and its cell ranges.
    /// </summary>
    [Wrapper("AcDbTable")]
    public class Table : BlockReference
    {
        public Table()
            : base(NativeMethods.ObjectNew("AcDbTable"), true)
        {
        }

        protected internal Table(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Narrows the base pointer to the native table type; the collections and ranges reach the
        /// native object through the table they were made for.
        /// </summary>
        internal new unsafe AcDbTable* GetImpObj()
        {
            return (AcDbTable*)base.GetImpObj();
        }

        /// <summary>
        /// Each read builds a new view over this table; its Count asks the native object every
        /// time, so later resizes show at once.
        /// </summary>
        public RowsCollection Rows => new RowsCollection(this);

        public ColumnsCollection Columns => new ColumnsCollection(this);

        /// <summary>All the cells of the table.</summary>
        public CellRange Cells => CellRange.Create(this, 0, 0, Rows.Count - 1, Columns.Count - 1);

        /// <summary>
        /// A non-zero native status becomes an exception through Check.
        /// </summary>
        public unsafe void SetSize(int rows, int columns)
        {
            Check(NativeMethods.TableSetSize(GetImpObj(), rows, columns));
        }

        public unsafe void InsertRows(int row, double height, int rows)
        {
            Check(NativeMethods.TableInsert(GetImpObj(), true, row, rows));
        }

        /// <summary>
        /// Deletion uses the same native call as InsertRows with the count negated; DeleteRows(2,
        /// 3) passes row 2 and -3.
        /// </summary>
        public unsafe void DeleteRows(int row, int rows)
        {
            Check(NativeMethods.TableInsert(GetImpObj(), true, row, -rows));
        }

        /// <summary>
        /// The false flag selects columns in the native call, just as true selects rows in the row
        /// methods.
        /// </summary>
        public unsafe void InsertColumns(int column, double width, int columns)
        {
            Check(NativeMethods.TableInsert(GetImpObj(), false, column, columns));
        }

        public unsafe void DeleteColumns(int column, int columns)
        {
            Check(NativeMethods.TableInsert(GetImpObj(), false, column, -columns));
        }

        /// <summary>
        /// Turns a non-zero native status into the matching managed exception; GC.KeepAlive keeps
        /// the wrapper reachable until the native call has returned.
        /// </summary>
        private void Check(int status)
        {
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }
    }

    public sealed partial class RowsCollection
    {
        public unsafe int Count
        {
            get
            {
                // true asks for rows, and ColumnsCollection passes false. The table is kept alive
                // here, not the collection, because the native pointer belongs to the table.
                int count = NativeMethods.TableSize(m_table.GetImpObj(), true);
                GC.KeepAlive(m_table);
                return count;
            }
        }
    }

    public sealed partial class ColumnsCollection
    {
        public unsafe int Count
        {
            get
            {
                int count = NativeMethods.TableSize(m_table.GetImpObj(), false);
                GC.KeepAlive(m_table);
                return count;
            }
        }
    }

    public partial class CellRange
    {
        /// <summary>A range of cells that no table holds yet (a table region's bounds).</summary>
        public CellRange(int topRow, int leftColumn, int bottomRow, int rightColumn)
            : this(null, topRow, leftColumn, bottomRow, rightColumn)
        {
        }

        /// <summary>The value the cells of the range share; null when they differ.</summary>
        public unsafe object Value
        {
            get
            {
                // Scans the range row by row with inclusive bounds and compares each cell to the
                // ones before it with object Equals. The first difference returns null, so cells
                // 5, 5, 7 give null at the third cell. A range whose bottom lies above its top,
                // such as Cells of an empty table (0 to -1), visits no cell and gives null.
                object common = null;
                bool first = true;
                for (int i = mnTopRow; i <= mnBottomRow; i++)
                {
                    for (int j = mnLeftColumn; j <= mnRightColumn; j++)
                    {
                        object value = NativeMethods.TableCellValue(m_table.GetImpObj(), i, j);
                        if (!first && !Equals(value, common))
                            return null;
                        common = value;
                        first = false;
                    }
                }
                GC.KeepAlive(this);
                return common;
            }
            set
            {
                // Writes the same value to every cell in turn; a failing cell throws at once, and
                // the cells before it stay changed.
                for (int i = mnTopRow; i <= mnBottomRow; i++)
                {
                    for (int j = mnLeftColumn; j <= mnRightColumn; j++)
                    {
                        int status = NativeMethods.TableSetCellValue(m_table.GetImpObj(), i, j, value);
                        if (status != 0)
                            Interop.ThrowExceptionForErrorStatus(status);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>The value of the range's cells as text; null when the cells differ.</summary>
        public string TextString
        {
            get
            {
                object value = Value;
                // A null from Value means either that the cells differ or that a single cell holds
                // null; only the single-cell case becomes "". Other values are formatted with the
                // invariant culture, so 1.5 reads "1.5" whatever the current culture is.
                return value == null ? (IsSingleCell ? "" : null) : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            // The string itself is passed on as the value of every cell; it is not parsed.
            set { Value = value; }
        }
    }

    /// <summary>Walks the cells of a table or of linked table data, row by row.</summary>
    public sealed class TableEnumerator : IEnumerator<CellReference>
    {
        /// <summary>
        /// The native iterator; it is null once disposed, and every member checks for that first.
        /// </summary>
        private unsafe Acdbmgd.AcDbTableIterator* m_imp;
        private readonly bool m_autoDelete;
        /// <summary>
        /// Set until the first MoveNext, and again after Reset, so that MoveNext calls start
        /// instead of step.
        /// </summary>
        private bool m_atFirstPosition = true;

        internal unsafe TableEnumerator(IntPtr unmanagedPointer, bool autoDelete, CellRange range)
        {
            m_imp = (Acdbmgd.AcDbTableIterator*)unmanagedPointer.ToPointer();
            m_autoDelete = autoDelete;
        }

        public unsafe CellReference Current
        {
            get
            {
                // A row and column of -1 mean there is no current cell: the enumerator is disposed
                // or the iterator has reached its end.
                var cell = new CellReference { Row = -1, Column = -1 };
                if (m_imp != null && !Acdbmgd.AcDbTableIterator_done(m_imp))
                {
                    cell.Row = Acdbmgd.AcDbTableIterator_getRowIndex(m_imp);
                    cell.Column = Acdbmgd.AcDbTableIterator_getColIndex(m_imp);
                }
                return cell;
            }
        }

        object IEnumerator.Current => Current;

        public unsafe bool MoveNext()
        {
            if (m_imp == null)
                return false;
            // The first call after construction or Reset starts the iterator and each later call
            // steps it; the result is true while the iterator is not done.
            if (m_atFirstPosition)
                Acdbmgd.AcDbTableIterator_start(m_imp);
            else
                Acdbmgd.AcDbTableIterator_step(m_imp);
            m_atFirstPosition = false;
            return !Acdbmgd.AcDbTableIterator_done(m_imp);
        }

        public void Reset()
        {
            // Only rewinds the flag; the next MoveNext restarts the native iterator.
            m_atFirstPosition = true;
        }

        public unsafe void Dispose()
        {
            // Frees the native iterator only when this enumerator owns it. The pointer is cleared
            // either way, so later calls see null and a second Dispose does nothing.
            if (m_autoDelete && m_imp != null)
            {
                Acdbmgd.AcDbTableIterator_destructor(m_imp);
                Acdbmgd.delete(m_imp, 8UL);
            }
            m_imp = null;
        }
    }
}
