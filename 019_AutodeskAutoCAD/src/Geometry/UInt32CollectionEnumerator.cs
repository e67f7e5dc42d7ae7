/*
 * Steps through a UInt32Collection by index for non-generic enumeration, giving each element as a
 * uint through Current and as an object through IEnumerator.Current.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Geometry;

public sealed class UInt32CollectionEnumerator : IEnumerator
{
  private UInt32Collection m_col;
  private int m_i;

  object IEnumerator.Current
  {
    get
    {
      object obj = ((IList) this.m_col)[this.m_i];
      GC.KeepAlive((object) this);
      return obj;
    }
  }

  public UInt32CollectionEnumerator(UInt32Collection col)
  {
    this.m_col = col;
    // Starting at -1 puts the enumerator before the first element, so the first MoveNext lands on
    // index 0; Reset restores this state.
    this.m_i = -1;
  }

  public uint Current
  {
    get
    {
      uint uint32 = this.m_col[this.m_i];
      GC.KeepAlive((object) this);
      return uint32;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool MoveNext()
  {
    // The index advances even past the end, and MoveNext returns false once it reaches Count.
    ++this.m_i;
    bool flag = this.m_i < this.m_col.Count;
    GC.KeepAlive((object) this);
    return flag;
  }

  public void Reset() => this.m_i = -1;
}
