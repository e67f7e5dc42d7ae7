/*
 * Walks a Curve3dCollection by index. It starts one before the first element and checks the
 * collection's current Count on each MoveNext.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry;

internal partial class Curve3dCollectionEnumerator : IEnumerator
{
	private Curve3dCollection m_col;

	private int m_i;

	protected internal Curve3dCollectionEnumerator(Curve3dCollection collection)
	{
		m_col = collection;
		m_i = -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		// Example: an empty collection makes the first call move to 0 and return false.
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
