/*
 * Index-based enumerator over a LinetypeCollection. It starts at -1 and compares the position with
 * the current Count on each MoveNext.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.GraphicsInterface;

internal partial class LinetypeCollectionEnumerator : IEnumerator
{
	private LinetypeCollection m_col;

	private int m_i;

	protected internal LinetypeCollectionEnumerator(LinetypeCollection collection)
	{
		m_col = collection;
		m_i = -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		m_i++;
		bool result = m_i < m_col.Count;
		GC.KeepAlive(this);
		return result;
	}

	public virtual object Current
	{
		get
		{
			// Reads through the collection's non-generic IList indexer. Before the first MoveNext
			// the index is -1, and after the end it is Count, so the result then depends on that
			// indexer.
			return ((IList)m_col)[m_i];
		}
	}

	public virtual void Reset()
	{
		m_i = -1;
	}
}
