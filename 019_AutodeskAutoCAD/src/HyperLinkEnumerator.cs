/*
 * Enumerates a HyperLinkCollection by position, with m_i as the only state. Reset returns it to -1
 * so the next MoveNext starts again at item 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;


internal partial class HyperLinkEnumerator : IEnumerator
{
  HyperLinkCollection m_col;
  int m_i;

  public HyperLinkEnumerator(HyperLinkCollection col)
  {
    m_col = col;
    m_i = -1;
  }

  public virtual bool MoveNext()
  {
    // For three items the index becomes 0, 1 and 2 with true, then 3 with false. Later calls keep
    // incrementing and keep returning false.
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
      // The same bounds that end MoveNext also guard reads, so Current is valid only after a
      // MoveNext that returned true.
      if (m_i < 0 || m_i >= m_col.Count)
        throw new InvalidOperationException();
      HyperLink result = m_col[m_i];
      GC.KeepAlive(this);
      return result;
    }
  }
}
