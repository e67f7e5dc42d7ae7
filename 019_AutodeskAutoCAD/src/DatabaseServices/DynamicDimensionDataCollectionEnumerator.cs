/*
 * Index-based MoveNext and Reset for walking a DynamicDimensionDataCollection; the index starts at
 * -1, so the first MoveNext lands on element 0.
 */
using System;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices
{
	internal partial class DynamicDimensionDataCollectionEnumerator :IEnumerator
	{
		private DynamicDimensionDataCollection m_col;
		private int m_i;

		protected internal DynamicDimensionDataCollectionEnumerator(DynamicDimensionDataCollection collection)
		{
			m_col = collection;
			m_i = -1;
		}
		public virtual bool MoveNext() { ++m_i; bool result = m_i < m_col.Count; GC.KeepAlive(this); return result; }
		public virtual void Reset() { this.m_i = -1; }
	}
}
