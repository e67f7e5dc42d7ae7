/*
 * Enumerates a Curve2dCollection by index. The position starts at -1, so the first MoveNext moves
 * to index 0.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry;

internal partial class Curve2dCollectionEnumerator : IEnumerator
{
	private Curve2dCollection m_col;

	private int m_i;

	protected internal Curve2dCollectionEnumerator(Curve2dCollection collection)
	{
		m_col = collection;
		m_i = -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		// Count is read again on every call. With Count 2, the calls return true at 0 and 1, then
		// false at 2.
		m_i++;
		bool result = m_i < m_col.Count;
		GC.KeepAlive(this);
		return result;
	}

	public virtual void Reset()
	{
		m_i = -1;
	}
}
