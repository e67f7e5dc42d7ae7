/*
 * Index-based enumerator over a LayerFilterCollection that uses its Count and indexer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;


using Autodesk.AutoCAD.LayerManager;
using Autodesk.AutoCAD.Runtime;



internal partial class LayerFilterCollectionEnumerator : IEnumerator
{
	private LayerFilterCollection m_col;

	private int m_i;

	public LayerFilterCollectionEnumerator(LayerFilterCollection col)
	{
		m_col = col;
		// Starts before the first element, so the first MoveNext lands on index zero.
		m_i = -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		m_i++;
		// Count is re-read on every call, so the end follows the collection's current size.
		bool result = m_i < m_col.Count;
		GC.KeepAlive(this);
		return result;
	}

	public virtual object Current
	{
		get
		{
			return m_col[m_i];
		}
	}

	public virtual void Reset()
	{
		m_i = -1;
	}
}
