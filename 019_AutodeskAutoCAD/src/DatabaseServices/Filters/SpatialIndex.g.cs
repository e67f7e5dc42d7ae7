using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
  [Wrapper("AcDbSpatialIndex")]
  // An AcDbSpatialIndex based spatial index
  public class SpatialIndex : Index
  {
    // constructors
    // ============
    protected internal SpatialIndex(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
