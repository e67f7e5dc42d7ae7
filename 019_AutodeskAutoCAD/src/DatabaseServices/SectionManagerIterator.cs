/*
 * Steps through a native section manager iterator under the IEnumerator contract. The constructor
 * starts the native iteration and raises a before-first flag. The first MoveNext therefore reads
 * the starting position without stepping, and each later call steps first. Reset restarts the
 * native iterator and raises the flag again.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Collections;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbSectionManagerIterator")]
  internal sealed partial class SectionManagerIterator : DisposableWrapper, IEnumerator
  {
    /// <summary>
    /// True between a start and the next MoveNext, telling MoveNext to skip the native step once.
    /// </summary>
    private bool m_bBeforeFirst;

    internal unsafe AcDbSectionManagerIterator * GetImpObj()
    {
      IntPtr unknown = this.UnmanagedObject;
      AcDbSectionManagerIterator * ptr = (AcDbSectionManagerIterator *) unknown.ToPointer();
      GC.KeepAlive((object) this);
      return ptr;
    }

    internal unsafe SectionManagerIterator(IntPtr unmanagedPointer, bool autoDelete) : 
      base(unmanagedPointer, autoDelete)
    {
      bool flag = false;
      try
      {
        SectionManagerIterator.NativeStart(this.GetImpObj());
        this.m_bBeforeFirst = true;
        flag = true;
      }
      finally
      {
        // If NativeStart threw, the half-built wrapper is disposed before the exception leaves the
        // constructor.
        if (!flag)
          base.Dispose(true);
      }
    }

    public unsafe bool MoveNext()
    {
      // Example: on a fresh iterator the first call only clears the flag and asks NativeDone; the
      // second call steps once and then asks NativeDone.
      if (this.m_bBeforeFirst)
        this.m_bBeforeFirst = false;
      else
        SectionManagerIterator.NativeStep(this.GetImpObj());
      bool result = !SectionManagerIterator.NativeDone(this.GetImpObj());
      GC.KeepAlive((object) this);
      return result;
    }

    public unsafe void Reset()
    {
      this.m_bBeforeFirst = true;
      SectionManagerIterator.NativeStart(this.GetImpObj());
      GC.KeepAlive((object) this);
    }
  }
}
