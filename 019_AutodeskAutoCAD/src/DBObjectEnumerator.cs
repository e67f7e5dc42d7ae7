/*
 * Steps through a DBObjectCollection by index, starting before the first element; Current is valid
 * only after MoveNext has returned true.
 */
using System;
using System.Collections;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

internal class DBObjectEnumerator : IEnumerator 
{
	private DBObjectCollection m_col;
	private int m_i;
	public DBObjectEnumerator(DBObjectCollection col) 
	{ 
		m_col= col;
		m_i = -1;
	}
	public virtual object Current 
	{ 
		get 
		{ 
			if(m_i >= 0 && m_i < m_col.Count) 
			{ 
				object result = m_col[m_i]; 
				GC.KeepAlive(this); 
				return result; 
			} 
			throw new System.InvalidOperationException();
		} 
	}
	public virtual bool MoveNext() 
	{ 
		// With Count 2, MoveNext returns true at index 0 and 1, then false at 2, after which
		// Current throws.
		++m_i; 
		bool result = m_i < m_col.Count; 
		GC.KeepAlive(this); 
		return result; 
	}

	public virtual void Reset() 
	{ 
		m_i = -1; 
	}
}
