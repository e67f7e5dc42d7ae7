/*
 * Walks a Point3dCollection by index for non-generic enumeration. The index starts at -1, MoveNext
 * advances it and reports whether it is still below Count, and Current reads the element through
 * the collection's IList indexer.
 */
using System;
using System.Collections;

namespace Autodesk.AutoCAD.Geometry
{
	internal class Point3dCollectionEnumerator : IEnumerator
	{
		private Point3dCollection m_col;
		private int m_i;

		protected internal Point3dCollectionEnumerator(Point3dCollection collection)
		{
			this.m_col = collection;
			this.m_i = -1;
		}

		public virtual bool MoveNext()
		{
			this.m_i++;
			bool hasNext = this.m_i < this.m_col.Count;
			GC.KeepAlive(this);
			return hasNext;
		}

		public virtual object Current
		{
			get
			{
				return ((IList)m_col)[m_i];
			}
		}

		public virtual void Reset()
		{
			this.m_i = -1;
		}
	}
}
