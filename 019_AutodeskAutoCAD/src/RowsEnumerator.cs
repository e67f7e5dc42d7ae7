/*
 * Iterates a RowsCollection by index and returns each Row in turn until the position reaches the
 * collection's Count.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

internal class RowsEnumerator : IEnumerator<Row>
{
	private RowsCollection m_col;
	private int m_i;

	object IEnumerator.Current
	{
		get { return Current; }
	}

	public RowsEnumerator(RowsCollection col)
	{
		m_col = col;
		m_i = -1;
	}

	public virtual Row Current
	{
		get
		{
			Row result = m_col[m_i];
			// GC.KeepAlive holds this enumerator reachable until the indexer call has finished.
			GC.KeepAlive(this);
			return result;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		// Each call advances first and then tests, so an empty collection makes the first call
		// return false.
		m_i = m_i + 1;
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
