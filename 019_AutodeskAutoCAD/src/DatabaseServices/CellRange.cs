/*
 * Models a rectangular block of table cells as four inclusive bounds plus the owning Table, and
 * exposes range-wide queries and edits backed by native table calls. The per-cell getters walk
 * cells through the CellIterator enumerator and collapse the results: one value when every cell
 * agrees, or null as soon as two cells differ. The setters loop directly over the bounds and write
 * the same value to each cell. Equality and hashing look only at the four bounds. Create,
 * GetMergeRange and minusOneSpecialHandling decide when a range is handed out as a Cell, and when
 * it is rewritten with -1 bounds for Row and Column instances.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.Runtime;

    public partial class CellRange : ISubObject, IEnumerable<CellReference>
    {
        /// <summary>
        /// The owning table. Its unmanaged pointer is fetched again for every native call, and the
        /// ISubObject.Parent setter can replace it.
        /// </summary>
        internal Table m_table;
        /// <summary>
        /// Bounds are inclusive, so a range from row 1 to row 3 covers three rows. Any negative
        /// bound makes IsNull true, and minusOneSpecialHandling produces -1 bounds for Row and
        /// Column instances.
        /// </summary>
        internal int mnTopRow;
        internal int mnLeftColumn;
        internal int mnBottomRow;
        internal int mnRightColumn;

        /// <summary>
        /// Returns a Cell when the bounds name exactly one cell, for example (3,1,3,1), and a plain
        /// CellRange otherwise, for example (3,1,4,1). Bounds are neither validated nor reordered
        /// here.
        /// </summary>
        public static CellRange Create(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            if ((topRow == bottomRow) && (leftColumn == rightColumn))
            {
                return new Cell(table, topRow, leftColumn);
            }
            return new CellRange(table, topRow, leftColumn, bottomRow, rightColumn);
        }

        /// <summary>
        /// Copies the four bounds into the caller's pointers and returns the range to use, so the
        /// caller must pass four writable int pointers. A Row spanning rows 2 to 2 yields t=2,
        /// l=-1, b=2, r=-1 and a new CellRange with those bounds. A Column gets -1 top and bottom
        /// instead. Any other type keeps its bounds and gets this back.
        /// </summary>
        internal unsafe CellRange minusOneSpecialHandling(int* t, int* l, int* b, int* r)
        {
            CellRange range;
            *t = this.mnTopRow;
            *l = this.mnLeftColumn;
            *b = this.mnBottomRow;
            *r = this.mnRightColumn;
            // Compares the exact runtime type, so a type derived further from Row or Column is not
            // rewritten.
            Type type = base.GetType();
            range = this;
            if (type == typeof(Row))
            {
                *r = -1;
                *l = -1;
                range = new CellRange(this.m_table, *t, -1, *b, *r);
            }
            else if (type == typeof(Column))
            {
                *b = -1;
                *t = -1;
                range = new CellRange(this.m_table, -1, *l, *b, *r);
            }
            return range;
        }

        /// <summary>
        /// Stores the bounds as given, with no checks. Because the constructor is protected, code
        /// outside the class hierarchy builds ranges through Create.
        /// </summary>
        protected CellRange(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            this.m_table = table;
            this.mnTopRow = topRow;
            this.mnLeftColumn = leftColumn;
            this.mnBottomRow = bottomRow;
            this.mnRightColumn = rightColumn;
        }

        /// <summary>
        /// Reference-equal operands, including two nulls, are equal, and a single null is unequal.
        /// Otherwise only the four bounds are compared, so ranges on different tables, or a Cell
        /// and a CellRange with the same bounds, compare equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(CellRange t1, CellRange t2)
        {
            bool flag;
            if (ReferenceEquals(t1, t2))
            {
                return true;
            }
            if (ReferenceEquals(t1, null))
            {
                return false;
            }
            if (ReferenceEquals(t2, null))
            {
                return false;
            }
            if (((t1.mnTopRow == t2.mnTopRow) && (t1.mnBottomRow == t2.mnBottomRow)) && ((t1.mnLeftColumn == t2.mnLeftColumn) && (t1.mnRightColumn == t2.mnRightColumn)))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(CellRange t1, CellRange t2) => 
            !(t1 == t2);

        /// <summary>
        /// Any object that is not a CellRange gives false; otherwise the result comes from the
        /// bounds comparison in operator ==.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object pRange)
        {
            if ((pRange as CellRange) == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return (this == ((CellRange) pRange));
        }

        /// <summary>
        /// Mixes the bounds in steps of 100: bounds 1,2,3,4 give ((1*100+2)*100+3)*100+4 = 1020304.
        /// Ranges that are equal under == always get the same hash, because both use the same four
        /// fields.
        /// </summary>
        public override int GetHashCode() =>
            (((((this.mnTopRow * 100) + this.mnLeftColumn) * 100) + this.mnBottomRow) * 100) + this.mnRightColumn;

        /// <summary>
        /// Each call creates a new CellIterator over this range. The per-cell getters below visit
        /// exactly the cells it yields.
        /// </summary>
        public virtual IEnumerator<CellReference> GetEnumerator() => 
            new CellIterator(this);

        /// <summary>
        /// Non-generic enumeration is routed through this virtual method, so an override here also
        /// changes what IEnumerable.GetEnumerator returns.
        /// </summary>
        public virtual IEnumerator IEnumerableGetEnumerator() => 
            this.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => 
            this.IEnumerableGetEnumerator();

        object ISubObject.Parent
        {
            get
            {
                return this.m_table;
            }
            // Casts to Table, so assigning a value of any other type throws InvalidCastException;
            // null is accepted and stored.
            set
            {
                this.m_table = (Table) value;
            }
        }

        public Table ParentTable =>
            this.m_table;

        /// <summary>
        /// True when any of the four bounds is negative, for example a range whose left column is
        /// -1 after minusOneSpecialHandling.
        /// </summary>
        public bool IsNull
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool flag;
                if (((this.mnTopRow >= 0) && (this.mnLeftColumn >= 0)) && ((this.mnBottomRow >= 0) && (this.mnRightColumn >= 0)))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
                return flag;
            }
        }

        public int TopRow =>
            this.mnTopRow;

        public int LeftColumn =>
            this.mnLeftColumn;

        public int BottomRow =>
            this.mnBottomRow;

        public int RightColumn =>
            this.mnRightColumn;

        /// <summary>
        /// TopLeft and BottomRight build a new Cell on every read, so repeated reads give distinct
        /// instances that are equal under ==.
        /// </summary>
        public Cell TopLeft =>
            new Cell(this.m_table, this.mnTopRow, this.mnLeftColumn);

        public Cell BottomRight =>
            new Cell(this.m_table, this.mnBottomRow, this.mnRightColumn);

        /// <summary>
        /// The cell one row below and one column right of the bottom-right corner: for rows 0..2
        /// and columns 0..3 it is (3,4). Nothing here checks that this cell exists in the table.
        /// </summary>
        public Cell BottomRightPlusOne =>
            new Cell(this.m_table, this.mnBottomRow + 1, this.mnRightColumn + 1);

        public unsafe CellStates? State
        {
            // Reads each enumerated cell's state and returns it when all cells agree. Returns null
            // as soon as two cells differ, and also null when the enumerator yields no cell.
            get
            {
                IEnumerator<CellReference> enumerator;
                // nullable holds the current cell's value and nullable2 the previous one.
                // Comparing neighbours is enough, because any departure from the first value shows
                // up at the first cell that changes.
                CellStates? nullable = null;
                CellStates? nullable2 = null;
                using (enumerator = this.GetEnumerator())
                {
                    CellStates states;
                    int num;
                    int num2;
                    while (enumerator.MoveNext())
                    {
                        CellReference current = enumerator.Current;
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        num2 = current.Column;
                        num = current.Row;
                        states = (CellStates) arxGet_AcDbTableCellStates_int_int(impObj, num, num2);
                        nullable = new CellStates?(states);
                        if ((nullable2 != null) && (nullable2.GetValueOrDefault() != nullable.GetValueOrDefault()))
                        {
                            return null;
                        }
                        nullable2 = nullable;
                    }
                }
                GC.KeepAlive(this);
                return nullable;
            }
            // Writes value row by row over TopRow..BottomRow and LeftColumn..RightColumn. The
            // first nonzero status throws, and cells already written are not rolled back. A null
            // value throws InvalidOperationException from Nullable.Value at the first cell.
            set
            {
                for (int i = this.mnTopRow; i <= this.mnBottomRow; i++)
                {
                    for (int j = this.mnLeftColumn; j <= this.mnRightColumn; j++)
                    {
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        CellStates? nullable = value;
                        int errCode = arxPut_AcDbTableCellStates_int_int_AcDbTableCellStates(impObj, i, j, (AcDb.CellState) nullable.Value);
                        if (errCode != 0)
                        {
                            Interop.ThrowExceptionForErrorStatus(errCode);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe CellContentLayout? ContentLayout
        {
            // Uses the same collapse rule as State: the common layout, or null when cells differ
            // or none are enumerated.
            get
            {
                IEnumerator<CellReference> enumerator;
                CellContentLayout? nullable = null;
                CellContentLayout? nullable2 = null;
                using (enumerator = this.GetEnumerator())
                {
                    int num;
                    int num2;
                    while (enumerator.MoveNext())
                    {
                        CellReference current = enumerator.Current;
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        num2 = current.Column;
                        num = current.Row;
                        nullable = new CellContentLayout?((CellContentLayout) arxGet_AcDbTableCellContentLayout_int_int(impObj, num, num2));
                        if ((nullable2 != null) && (nullable2.GetValueOrDefault() != nullable.GetValueOrDefault()))
                        {
                            return null;
                        }
                        nullable2 = nullable;
                    }
                }
                GC.KeepAlive(this);
                return nullable;
            }
            // Writes row by row in the same way as the State setter, with the same behaviour on a
            // nonzero status and on a null value.
            set
            {
                for (int i = this.mnTopRow; i <= this.mnBottomRow; i++)
                {
                    for (int j = this.mnLeftColumn; j <= this.mnRightColumn; j++)
                    {
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        CellContentLayout? nullable = value;
                        int errCode = arxPut_AcDbTableCellContentLayout_int_int_AcDbTableCellContentLayout(impObj, i, j, (AcDb.CellContentLayout) nullable.Value);
                        if (errCode != 0)
                        {
                            Interop.ThrowExceptionForErrorStatus(errCode);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Write-only property. Each cell receives the DataType and UnitType taken from value, cast
        /// to the native AcValue enums by numeric value. A null value throws at the first cell.
        /// </summary>
        public unsafe DataTypeParameter? DataType
        {
            set
            {
                for (int i = this.mnTopRow; i <= this.mnBottomRow; i++)
                {
                    for (int j = this.mnLeftColumn; j <= this.mnRightColumn; j++)
                    {
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        DataTypeParameter? nullable = value;
                        UnitType unitType = nullable.Value.UnitType;
                        nullable = value;
                        DataType type = nullable.Value.DataType;
                        int errCode = arxPut_AcDbTableCellDataType_int_int_AcValueDataType_AcValueUnitType(impObj, i, j, (AcValue.DataType) type, (AcValue.UnitType) unitType);
                        if (errCode != 0)
                        {
                            Interop.ThrowExceptionForErrorStatus(errCode);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe bool? IsLinked
        {
            // Returns null as soon as two cells disagree, and otherwise the shared flag. Unlike
            // State, an enumeration with no cells returns false, because flag starts as false.
            get
            {
                IEnumerator<CellReference> enumerator;
                bool flag = false;
                bool? nullable = null;
                using (enumerator = this.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CellReference current = enumerator.Current;
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        int column = current.Column;
                        int row = current.Row;
                        // Convert.ToBoolean maps a native byte of 0 to false and any other value
                        // to true.
                        byte num = arxIs_AcDbTableCell_Linked_int_int(impObj, row, column);
                        flag = Convert.ToBoolean(num);
                        if ((nullable != null) && (nullable.GetValueOrDefault() != flag))
                        {
                            return null;
                        }
                        nullable = new bool?(flag);
                    }
                }
                GC.KeepAlive(this);
                return new bool?(flag);
            }
        }

        public unsafe bool? IsContentEditable
        {
            // Uses the same collapse as IsLinked: null on disagreement, the shared flag otherwise,
            // and false when no cell is enumerated.
            get
            {
                IEnumerator<CellReference> enumerator;
                bool flag = false;
                bool? nullable = null;
                using (enumerator = this.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CellReference current = enumerator.Current;
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        int column = current.Column;
                        int row = current.Row;
                        byte num = arxIs_AcDbTableCell_Content_Editable_int_int(impObj, row, column);
                        flag = Convert.ToBoolean(num);
                        if ((nullable != null) && (nullable.GetValueOrDefault() != flag))
                        {
                            return null;
                        }
                        nullable = new bool?(flag);
                    }
                }
                GC.KeepAlive(this);
                return new bool?(flag);
            }
        }

        public unsafe bool? IsFormatEditable
        {
            // Uses the same collapse as IsLinked, applied to each cell's format-editable flag.
            get
            {
                IEnumerator<CellReference> enumerator;
                bool flag = false;
                bool? nullable = null;
                using (enumerator = this.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CellReference current = enumerator.Current;
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        int column = current.Column;
                        int row = current.Row;
                        byte num = arxIs_AcDbTableCell_FormatEditable_int_int(impObj, row, column);
                        flag = Convert.ToBoolean(num);
                        if ((nullable != null) && (nullable.GetValueOrDefault() != flag))
                        {
                            return null;
                        }
                        nullable = new bool?(flag);
                    }
                }
                GC.KeepAlive(this);
                return new bool?(flag);
            }
        }

        public unsafe bool? IsEmpty
        {
            // Uses the same collapse as IsLinked, applied to each cell's empty flag.
            get
            {
                IEnumerator<CellReference> enumerator;
                bool flag = false;
                bool? nullable = null;
                using (enumerator = this.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CellReference current = enumerator.Current;
                        AcDbTable* impObj = this.m_table.GetImpObj();
                        int column = current.Column;
                        int row = current.Row;
                        byte num = arxIs_AcDbTableCell_IsEmpty_int_int(impObj, row, column);
                        flag = Convert.ToBoolean(num);
                        if ((nullable != null) && (nullable.GetValueOrDefault() != flag))
                        {
                            return null;
                        }
                        nullable = new bool?(flag);
                    }
                }
                GC.KeepAlive(this);
                return new bool?(flag);
            }
        }

        public unsafe bool CanDeleteRows
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                AcDbTable* impObj = this.m_table.GetImpObj();
                int mnTopRow = this.mnTopRow;
                // Asks about the whole row span in one call: rows 2 to 4 give start 2 and count
                // (4+1)-2 = 3. True is passed here, where CanDeleteColumns passes false to the
                // same native entry.
                int num2 = (this.mnBottomRow + 1) - mnTopRow;
                bool flag = Convert.ToBoolean(arxCanDelete_AcDbTablestartRow_numRows_bool(impObj, mnTopRow, num2, true));
                GC.KeepAlive(this);
                return flag;
            }
        }

        public unsafe bool CanDeleteColumns
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                AcDbTable* impObj = this.m_table.GetImpObj();
                int mnLeftColumn = this.mnLeftColumn;
                // Uses the same native entry as CanDeleteRows, with the column span and false:
                // columns 1 to 5 give start 1 and count 5.
                int num2 = (this.mnRightColumn + 1) - mnLeftColumn;
                bool flag = Convert.ToBoolean(arxCanDelete_AcDbTablestartRow_numRows_bool(impObj, mnLeftColumn, num2, false));
                GC.KeepAlive(this);
                return flag;
            }
        }

        public unsafe bool CanInsertRow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                AcDbTable* impObj = this.m_table.GetImpObj();
                int mnTopRow = this.mnTopRow;
                // Only TopRow is passed, with true; the remaining rows of the range play no part.
                bool flag = Convert.ToBoolean(arxCanInsert_AcDbTablestartRow_before(impObj, mnTopRow, true));
                GC.KeepAlive(this);
                return flag;
            }
        }

        public unsafe bool CanInsertColumn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                AcDbTable* impObj = this.m_table.GetImpObj();
                int mnLeftColumn = this.mnLeftColumn;
                // Mirrors CanInsertRow, with LeftColumn and false passed to the same native entry.
                bool flag = Convert.ToBoolean(arxCanInsert_AcDbTablestartRow_before(impObj, mnLeftColumn, false));
                GC.KeepAlive(this);
                return flag;
            }
        }

        /// <summary>
        /// Returns a new CellBorders wrapper over this range on every read.
        /// </summary>
        public CellBorders Borders =>
            new CellBorders(this);

        /// <summary>
        /// Indexes the whole table, not this range: row and column are neither offset by TopRow and
        /// LeftColumn nor checked against the bounds.
        /// </summary>
        public Cell this[int row, int column] =>
            new Cell(this.m_table, row, column);

        public bool IsSingleCell
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool flag = true;
                // A 1x1 range counts as single without any native call. A larger range counts as
                // single only when its bounds equal the merge range of its top-left cell, for
                // example rows 1 to 2 and columns 0 to 1 that form one merged block.
                if ((this.mnTopRow != this.mnBottomRow) || (this.mnLeftColumn != this.mnRightColumn))
                {
                    int mnTopRow = this.mnTopRow;
                    Cell cell = new Cell(this.m_table, mnTopRow, this.mnLeftColumn);
                    if (this != cell.GetMergeRange())
                    {
                        flag = false;
                    }
                }
                GC.KeepAlive(this);
                return flag;
            }
        }
    }
}
