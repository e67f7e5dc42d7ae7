/*
 * Wraps a native section manager database object so managed code can read how many sections it
 * holds. The count is fetched from the native object on every read and is not cached.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Collections;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbSectionManager")]
  public partial class SectionManager : DBObject, IEnumerable
  {
    
    internal unsafe AcDbSectionManager * GetImpObj()
    {
      return (AcDbSectionManager *)base.GetImpObj();
    }

    internal new static SectionManager Create(IntPtr unmanagedPointer, bool bAutoDelete)
    {
      return new SectionManager(unmanagedPointer, bAutoDelete);
    }

    protected internal SectionManager(IntPtr unmanagedPointer, bool autoDelete) : 
      base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe int NumSections
    {
      get
      {
        // The native call receives a raw pointer, so the KeepAlive below stops the wrapper from
        // being finalized while the count is still being read.
        int unknown = SectionManager.NativeGetNumSections(this.GetImpObj());
        GC.KeepAlive((object) this);
        return unknown;
      }
    }
  }
}
