/*
 * Represents one table cell as a CellRange whose top-left and bottom-right corners are the same,
 * and passes per-cell operations to the native table through the parent Table's unmanaged pointer
 * at (Row, Column). Each native call is followed by GC.KeepAlive, so the wrapper and the Table it
 * references stay reachable until the unmanaged call has returned. Mutating calls turn a nonzero
 * status code into an exception.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Autodesk.AutoCAD.Runtime;

    [Wrapper("AcCell"), DefaultMember("Item")]
    public sealed class Cell : CellRange
    {
        /// <summary>
        /// Created on the first read of Contents and reused after that, so every access on this
        /// Cell instance returns the same collection object.
        /// </summary>
        private CellContentsCollection m_contents;

        /// <summary>
        /// Passes row and column twice, so TopRow equals BottomRow and LeftColumn equals
        /// RightColumn; the Row and Column properties below rely on this.
        /// </summary>
        public Cell(Table table, int row, int column) : base(table, row, column, row, column)
        {
        }

        public CellContentsCollection Contents
        {
            get
            {
                if (this.m_contents == null)
                {
                    this.m_contents = new CellContentsCollection(this);
                }
                return this.m_contents;
            }
        }

        /// <summary>The merged range the cell belongs to; a cell that is not merged is its own range.</summary>
        public unsafe CellRange GetMergeRange()
        {
            int top, left, bottom, right;
            // The native call fills the four bounds of the block that contains this cell.
            // CellRange.Create turns a 1x1 result back into a Cell, so the caller gets either a
            // Cell or a wider CellRange depending on the bounds returned.
            NativeMethods.TableMergeRange(this.m_table.GetImpObj(), this.mnTopRow, this.mnLeftColumn, out top, out left, out bottom, out right);
            // Keeps this wrapper, and through m_table its Table, alive until the native call that
            // used the raw table pointer has finished.
            GC.KeepAlive(this);
            return CellRange.Create(this.m_table, top, left, bottom, right);
        }

        public int Row =>
            this.mnTopRow;

        public int Column =>
            this.mnLeftColumn;

        public unsafe CellContentTypes ContentTypes
        {
            get
            {
                AcDbTable* impObj = this.m_table.GetImpObj();
                int mnLeftColumn = this.mnLeftColumn;
                int mnTopRow = this.mnTopRow;
                // The native content-type value is cast through AcDb.CellContentType to the
                // managed CellContentTypes enum by numeric value, so the two enums have to keep
                // matching values.
                AcDb.CellContentType type = (AcDb.CellContentType) arxGet_AcDbTableCellContentTypes_int_int(impObj, mnTopRow, mnLeftColumn);
                GC.KeepAlive(this);
                return (CellContentTypes) type;
            }
        }

        public unsafe void RemoveDataLink()
        {
            AcDbTable* impObj = this.m_table.GetImpObj();
            int mnLeftColumn = this.mnLeftColumn;
            int mnTopRow = this.mnTopRow;
            int num2 = arxRemoveData_AcDbTableLink_int_int(impObj, mnTopRow, mnLeftColumn);
            // Zero means success. Any other status goes to Interop.ThrowExceptionForErrorStatus
            // for conversion into a managed exception.
            if (num2 != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num2);
            }
            GC.KeepAlive(this);
        }

        public unsafe void UpdateDataLink(UpdateDirection dir, UpdateOption option)
        {
            AcDbTable* impObj = this.m_table.GetImpObj();
            int mnLeftColumn = this.mnLeftColumn;
            int mnTopRow = this.mnTopRow;
            // The managed UpdateDirection and UpdateOption values are cast to the native enums by
            // numeric value before the call.
            int num2 = arxUpdateData_AcDbTableLink_int_int_AcDbTableUpdateDirection_AcDbTableUpdateOption(impObj, mnTopRow, mnLeftColumn, (AcDb.UpdateDirection) dir, (AcDb.UpdateOption) option);
            if (num2 != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num2);
            }
            GC.KeepAlive(this);
        }

        public unsafe void ResetValue()
        {
            AcDbTable* impObj = this.m_table.GetImpObj();
            int mnLeftColumn = this.mnLeftColumn;
            int mnTopRow = this.mnTopRow;
            int num2 = arxResetValue_AcDbTablevoid_int_int(impObj, mnTopRow, mnLeftColumn);
            if (num2 != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num2);
            }
            GC.KeepAlive(this);
        }
    }
}
