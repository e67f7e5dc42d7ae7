/*
 * Wraps one native crossing record whose loop and edge indexes are read and written straight on
 * the native object. It also defines an index-based enumerator over MPolygonCrossingCollection.
 */
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbMPolygonCrossing")]
  public sealed partial class MPolygonCrossing : DisposableWrapper
  {
    internal unsafe AcDbMPolygonCrossing* GetImpObj()
    {
      return (AcDbMPolygonCrossing*)this.UnmanagedObject.ToPointer();
    }

    public unsafe int LoopIndex
    {
      get { return GetImpObj()->loopIndex(); }
      set { GetImpObj()->setLoopIndex(value); }
    }
    public unsafe int EdgeIndex
    {
      get { return GetImpObj()->edgeIndex(); }
      set { GetImpObj()->setEdgeIndex(value); }
    }

    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      AcDbMPolygonCrossing* pThis = GetImpObj();
      // A null pointer means there is nothing to release.
      if (pThis != null)
      {
        // The native destructor runs before the memory is freed.
        pThis->DTOR();
        delete(pThis);
      }
    }
  }
}

internal class MPolygonCrossingEnumerator :
  IEnumerator
{
  private int m_i;
  private Autodesk.AutoCAD.DatabaseServices.MPolygonCrossingCollection m_col;

  public MPolygonCrossingEnumerator(
    Autodesk.AutoCAD.DatabaseServices.MPolygonCrossingCollection col
  )
  {
    m_col = col;
    // Starting at -1 makes the first MoveNext land on index 0.
    m_i = -1;
  }

  [return: MarshalAs(UnmanagedType.U1)] public virtual bool MoveNext()
  {
    ++m_i;
    // Count is read from the collection on every step. For Count 2 the calls give true, true, then
    // false.
    return m_i < m_col.Count;
  }

  public virtual void Reset()
  {
    m_i = -1;
  }

  public virtual object Current
  {
    get
    {
      // Reading before the first MoveNext or after the last one throws instead of indexing out of
      // range.
      if (m_i < 0 || m_i >= m_col.Count)
        throw new System.InvalidOperationException();
      return m_col[m_i];
    }
  }
}
