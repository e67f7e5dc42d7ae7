/*
 * Walks a GraphNodeCollection by index, starting one position before the first item. Count is read
 * again on every step, so the bound follows the collection's current size.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

internal partial class GraphNodeEnumerator : IEnumerator
{
  GraphNodeCollection m_col;
  int m_i;

  public GraphNodeEnumerator(GraphNodeCollection col)
  {
    m_col = col;
    m_i = -1;
  }

  public virtual bool MoveNext()
  {
    // Increments before testing. From -1, the first call lands on index 0; on an empty collection
    // it returns false at once.
    ++m_i;
    bool retVal = m_i < m_col.Count;
    GC.KeepAlive(this);
    return retVal;
  }

  public virtual void Reset()
  {
    m_i = -1;
  }

  public virtual object Current
  {
    get
    {
      // Reading before the first MoveNext (index -1) or past the end throws.
      if (m_i < 0 || m_i >= m_col.Count)
        throw new InvalidOperationException();
      GraphNode result = m_col[m_i];
      GC.KeepAlive(this);
      return result;
    }
  }
}
