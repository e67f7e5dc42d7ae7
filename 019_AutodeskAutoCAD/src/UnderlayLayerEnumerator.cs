/*
 * Index-based enumerator over an UnderlayLayerCollection: MoveNext advances from -1, and Current
 * reads the layer at that index, throwing InvalidOperationException before the first MoveNext or
 * past the end.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;

internal class UnderlayLayerEnumerator:IEnumerator
{
	private UnderlayLayerCollection m_col;
	private int m_i;
	public UnderlayLayerEnumerator(UnderlayLayerCollection col) { m_col=col; m_i=-1; }
	public virtual object Current 
	{ 
		get 
		{ 
			if((m_i >= 0) &&(m_i < m_col.Count)) 
			{ 
				object result = m_col[m_i]; 
				GC.KeepAlive(this); 
				return result; 
			} 
			throw new System.InvalidOperationException();
		} 
	}
	public virtual bool MoveNext() { ++m_i; bool result = m_i < m_col.Count; GC.KeepAlive(this); return result; }
	public virtual void Reset() { m_i = -1; }
}
