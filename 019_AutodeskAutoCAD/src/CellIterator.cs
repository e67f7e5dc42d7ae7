using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

// Since the position in a table iterator is not maintained when
// the table changes (e.g. adding/removing rows, merging cells)
// we need an iterator for each cell range as well

internal partial class CellIterator : IEnumerator<CellReference>
{
    CellRange m_cellRange;
    unsafe Acdbmgd.AcDbTableIterator* m_pAcTableIterator;
    bool m_atFirstPosition;

    /// <summary>
    /// A single Cell has no native iterator. MoveNext returns false for it, and Current returns
    /// that cell's row and column.
    /// </summary>
    unsafe internal CellIterator(CellRange cellRange)
    {

        this.m_cellRange = cellRange;

        m_pAcTableIterator = null;
        InternalReset();

    }

    object System.Collections.IEnumerator.Current
    {
        get
        {
            return InternalGet();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal bool TheRangeIsCell()
    {
        bool val = this.m_cellRange as Cell != null;
        GC.KeepAlive(this);
        return val;
    }

    unsafe internal CellReference InternalGet()
    {
        CellReference cellRef = new CellReference();
        // Row and column of -1 mean there is no current cell. This is returned when there is no
        // iterator and no single cell, or when iteration has ended.
        cellRef.Row = -1;
        cellRef.Column = -1;

        // Single cell is not represented by a table iterator, so, the 
        // method returns the cell reference directly.

        if (m_pAcTableIterator == null)
        {
            if (this.TheRangeIsCell())
            {
                Cell currCell = m_cellRange as Cell;
                cellRef.Row = currCell.Row;
                cellRef.Column = currCell.Column;
            }

            GC.KeepAlive(this);
            return cellRef;
        }

        // Table iterator is available, so, get the cell reference through
        // the table iterator.
        int rowAt = 0;
        int colAt = 0;
        // The end is checked before the row and column are read, so a finished iterator never
        // gives its indexes.
        if (Acdbmgd.AcDbTableIterator_done(m_pAcTableIterator))
        {
            GC.KeepAlive(this);
            return cellRef;
        }

        rowAt = Acdbmgd.AcDbTableIterator_getRowIndex(this.m_pAcTableIterator);
        colAt = Acdbmgd.AcDbTableIterator_getColIndex(this.m_pAcTableIterator);

        cellRef.Row = rowAt;
        cellRef.Column = colAt;

        GC.KeepAlive(this);
        return cellRef;
    }

    /// <summary>
    /// Goes back before the first cell: a range of more than one cell gets a new native iterator
    /// over its bounds.
    /// </summary>
    unsafe void InternalReset()
    {
        InternalFreeIterator();
        m_atFirstPosition = true;
        if (!TheRangeIsCell())
            m_pAcTableIterator = Acdbmgd.AcDbTableIterator_create(m_cellRange.m_table.GetImpObj(), m_cellRange.mnTopRow,
                m_cellRange.mnLeftColumn, m_cellRange.mnBottomRow, m_cellRange.mnRightColumn);
    }

    unsafe void InternalFreeIterator()
    {
        // Runs the native destructor and then frees the memory. The pointer is set to null so a
        // second call does nothing and MoveNext returns false.
        Acdbmgd.AcDbTableIterator* pNative = m_pAcTableIterator;
        if (pNative != null)
        {
            Acdbmgd.AcDbTableIterator_destructor(pNative);
            Acdbmgd.delete((void*)pNative, 8UL);
            m_pAcTableIterator = null;
        }
    }

    //
    // IEnumerator
    //

    public virtual CellReference Current
    {
        get
        {
            return InternalGet();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool MoveNext()
    {
        bool val;

        if (m_pAcTableIterator == null) // Single cell or nothing
        {
            return false;
        }
        
        // The first MoveNext calls start rather than step, so the first cell is not skipped.
        if (m_atFirstPosition)
        {
            Acdbmgd.AcDbTableIterator_start(m_pAcTableIterator);
            m_atFirstPosition = false;
        }
        else
        {
            Acdbmgd.AcDbTableIterator_step(m_pAcTableIterator);
        }

        val = !Acdbmgd.AcDbTableIterator_done(m_pAcTableIterator);

        GC.KeepAlive(this);
        return val;
    }

    public virtual void Reset()
    {
        InternalReset();
    }

    //
    // IDisposable
    //
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The native iterator is freed only on the explicit Dispose path.
        if (disposing)
        {
            InternalFreeIterator();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Disposal has already happened, so the finalizer does not need to run.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
