using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
  [Wrapper("AcDbIndex")]
  public abstract class Index : DBObject
  {
    internal unsafe new AcDbIndex* GetImpObj() => (AcDbIndex*)base.GetImpObj();

    // constructors
    // ============
    protected internal Index(IntPtr unmanagedPointer,
                             [MarshalAs(UnmanagedType.U1)] bool autoDelete
                            ) : base(unmanagedPointer, autoDelete)
    {
    }
  }
  internal sealed class ImpIndex : Index
  {
    // constructors
    // ============
    protected internal ImpIndex(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
