/*
 * Wraps a native block table record iterator as a non-generic enumerator whose items are ObjectId
 * values. Reset restarts the native iterator and sets a flag, so the next MoveNext reports the
 * item that start already positioned on instead of stepping past it.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Iterator for lists of items in a block table record.
  /// </summary>
  [Wrapper("AcDbBlockTableRecordIterator")] 
  internal sealed class BlockTableRecordIterator : DisposableWrapper, IEnumerator
  {
    /// <summary>
    /// Set only by Reset and cleared by the next MoveNext; while it is false, each MoveNext
    /// advances the native iterator first.
    /// </summary>
    private bool m_bBeforeFirst;

    internal unsafe AcDbBlockTableRecordIterator* GetImpObj()
    {
      return (AcDbBlockTableRecordIterator*)UnmanagedObject.ToPointer();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool MoveNext()
    {
      // Skipping the step here keeps the first item; stepping would land on the second.
      if (m_bBeforeFirst)
        m_bBeforeFirst = false;
      else
        this.GetImpObj()->step(true, true);
      // Reports true until the native iterator is exhausted, so an empty record gives false on the
      // first call.
      return !this.GetImpObj()->done();
    }

    public unsafe void Reset()
    {
      m_bBeforeFirst = true;
      this.GetImpObj()->start(true, true);
    }

    public unsafe object Current
    {
      get { return new ObjectId(NativeMethods.IterCurrent(GetImpObj())); }
    }
  }
}
