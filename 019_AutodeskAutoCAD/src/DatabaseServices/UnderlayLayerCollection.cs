/*
 * Presents the layers of one underlay reference as a collection. It stores only the reference, so
 * Count, the indexer and copying all query native code through it each time and reflect later
 * changes.
 */
using System;
using System.Collections;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  public sealed partial class UnderlayLayerCollection : ICollection, IEnumerable
  {
    private UnderlayReference m_pRef;

    internal UnderlayLayerCollection(UnderlayReference pRef)
    {
      this.m_pRef = pRef;
      // A null reference is refused at construction, so later members can use m_pRef without
      // checking it.
      if ((object) this.m_pRef == null)
        throw new ArgumentNullException();
    }

    /// <summary>
    /// Copies items into array positions starting at index, re-reading Count on every pass.
    /// Example: index 2 with three layers fills slots 2, 3 and 4; with zero layers nothing is
    /// written.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
      int num = 0;
      if (0 < this.Count)
      {
        do
        {
          array.SetValue((object) this[num], num + index);
          ++num;
        }
        while (num < this.Count);
      }
      GC.KeepAlive((object) this);
    }

    object ICollection.SyncRoot => (object) null;

    bool ICollection.IsSynchronized => false;

    public void CopyTo(UnderlayLayer[] array, int index)
    {
      ((ICollection) this).CopyTo((Array) array, index);
    }

    public unsafe UnderlayLayer this[int index]
    {
      get
      {
        return this.GetItem(index);
      }
      // Stores the given layer's native object at position index through the owning reference. A
      // nonzero status is raised as an exception.
      set
      {
        AcDbUnderlayReference* pRef = this.m_pRef.GetImpObj();
        AcUnderlayLayer* pLayer = value.GetImpObj();
        int unknown = (int) UnderlayLayerCollection.NativeSetItem(pRef, index, pLayer);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    public unsafe int Count
    {
      get
      {
        uint unknown = UnderlayLayerCollection.NativeGetCount(this.m_pRef.GetImpObj());
        GC.KeepAlive((object) this);
        return (int) unknown;
      }
    }

    public IEnumerator GetEnumerator()
    {
      return (IEnumerator) new UnderlayLayerEnumerator(this);
    }
  }
}
