/*
 * Wraps a native AcDbIndexUpdateData pointer but never owns it: the constructor passes autoDelete
 * false, and the deletion hook is empty.
 */
using System;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
  /// <summary>
  /// IndexUpdateData
  /// </summary>
  [Wrapper("AcDbIndexUpdateData")]
  public sealed class IndexUpdateData : DisposableWrapper
  {
    internal unsafe AcDbIndexUpdateData* GetImpObj()
    {
      void* pImp = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AcDbIndexUpdateData*)pImp;
    }

    // Internal constructor   
    internal IndexUpdateData(System.IntPtr unmanagedPointer) :
      base(unmanagedPointer, false)
    {
    }

    /// <summary>
    /// Because this is empty, no native memory is released through this wrapper.
    /// </summary>
    protected sealed override void DeleteUnmanagedObject()
    {
    }
  }
}
