/*
 * Exposes a native symbol table iterator as an enumerator of ObjectId values. After Reset the
 * first MoveNext keeps the position that start set, and every later call steps forward before
 * checking whether the iterator is done.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Iterator for lists of items in a symbol table.
  /// </summary>
  [Wrapper("AcDbSymbolTableIterator")] 
  internal sealed class SymbolTableIterator : DisposableWrapper, IEnumerator
  {
    /// <summary>
    /// True only between Reset and the following MoveNext.
    /// </summary>
    private bool m_bBeforeFirst;

    internal unsafe AcDbSymbolTableIterator* GetImpObj()
    {
      return (AcDbSymbolTableIterator*)UnmanagedObject.ToPointer();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool MoveNext()
    {
      // Without this check the first entry after Reset would be skipped.
      if (m_bBeforeFirst)
        m_bBeforeFirst = false;
      else
        this.GetImpObj()->step(true, true);
      // Returns false once the native iterator reports done, including at once for an empty table.
      return !this.GetImpObj()->done();
    }

    public unsafe void Reset()
    {
      m_bBeforeFirst = true;
      this.GetImpObj()->start(true, true);
    }

    public unsafe object Current
    {
      // Builds a new ObjectId from the native current entry on each read.
      get { return new ObjectId(NativeMethods.IterCurrent(GetImpObj())); }
    }
  }
}
