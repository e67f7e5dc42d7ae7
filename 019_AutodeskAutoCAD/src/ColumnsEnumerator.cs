/*
 * Steps through a ColumnsCollection by position and hands back each Column through the
 * collection's indexer.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

internal class ColumnsEnumerator : IEnumerator<Column>
{
	private ColumnsCollection m_col;
	private int m_i;

	object IEnumerator.Current
	{
		get { return Current; }
	}

	public ColumnsEnumerator(ColumnsCollection col)
	{
		m_col = col;
		m_i = -1;
	}

	public virtual Column Current
	{
		get
		{
			// The position set by the last MoveNext is passed straight to the collection's
			// indexer.
			Column result = m_col[m_i];
			GC.KeepAlive(this);
			return result;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		m_i = m_i + 1;
		bool result = m_i < m_col.Count;
		GC.KeepAlive(this);
		return result == true;
	}

	public virtual void Reset()
	{
		// Rewinding to -1 means the next MoveNext starts again at the first column.
		m_i = -1;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		// The protected Dispose overload is empty, so disposing only suppresses finalization.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
