/*
 * Wraps a pointer to a native AcDbFilteredBlockIterator. It is created only inside this assembly,
 * and the autoDelete flag is handed unchanged to the base wrapper.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
  /// <summary>
  /// FilteredBlockIterator
  /// </summary>
  [Wrapper("AcDbFilteredBlockIterator")]
  public sealed class FilteredBlockIterator : DisposableWrapper
  {
    internal unsafe AcDbFilteredBlockIterator* GetImpObj()
    {
      void* pImp = UnmanagedObject.ToPointer();
      // Keeps this wrapper reachable until the pointer has been read, so it cannot be collected
      // partway through the call.
      GC.KeepAlive(this);
      return (AcDbFilteredBlockIterator*)pImp;
    }

    // Internal constructor   
    internal FilteredBlockIterator(System.IntPtr unmanagedPointer,
                                   bool autoDelete)
                                   : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
