/*
 * Walks a CellContentsCollection by index and yields each CellContent in order, from index 0 up to
 * Count minus one.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

internal class CellContentsEnumerator : IEnumerator<CellContent>
{
	private CellContentsCollection m_col;
	private int m_i;

	object IEnumerator.Current
	{
		get { return Current; }
	}

	public CellContentsEnumerator(CellContentsCollection col)
	{
		m_col = col;
		// Starting at -1 makes the first MoveNext land on index 0.
		m_i = -1;
	}

	public virtual CellContent Current
	{
		get
		{
			CellContent result = m_col[m_i];
			GC.KeepAlive(this);
			return result;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		m_i = m_i + 1;
		// Count is read on every call, so for three contents the calls return true, true, true,
		// then false.
		bool result = m_i < m_col.Count;
		GC.KeepAlive(this);
		return result == true;
	}

	public virtual void Reset()
	{
		m_i = -1;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
