/*
 * Enumerates id-mapping pairs by driving a native iterator. The first MoveNext starts the iterator
 * and later calls advance it. The native done test decides both the return value and whether
 * Current may be read. Reset only raises the before-first flag, and the native restart happens at
 * the next MoveNext.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;

[Wrapper("AcDbIdMappingIter")]
internal sealed partial class IdMappingEnumerator : RXObject, IEnumerator
{
  bool m_bBeforeFirst;

  internal unsafe AcDbIdMappingIter* GetImpObj()
  {
    void* pImp = UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return (AcDbIdMappingIter*)pImp;
  }

  internal IdMappingEnumerator(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
    m_bBeforeFirst = true;
  }

  public unsafe bool MoveNext()
  {
    // The flag chooses between start and next, so a rewind needs no separate native call.
    if (m_bBeforeFirst)
      NativeMethods.IdMappingIterStart(GetImpObj());
    else
      NativeMethods.IdMappingIterNext(GetImpObj());
    m_bBeforeFirst = false;
    return !NativeMethods.IdMappingIterDone(GetImpObj());
  }

  public void Reset()
  {
    m_bBeforeFirst = true;
  }

  public unsafe object Current
  {
    get
    {
      // Throws when read before any MoveNext or once the iterator reports done, instead of
      // returning a stale pair.
      if (m_bBeforeFirst || NativeMethods.IdMappingIterDone(GetImpObj()))
        throw new InvalidOperationException();
      return NativeMethods.IdMappingIterPair(GetImpObj());
    }
  }
}
