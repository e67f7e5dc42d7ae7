/*
 * Wraps a native 3D line and checks at construction that the native entity really is a line.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeLine3d")]
  public sealed partial class Line3d : LinearEntity3d
  {
    internal unsafe AcGeLine3d* GetImpObj() { return (AcGeLine3d*)base.GetImpObj(); }
    internal unsafe Line3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
      // The doDispose flag stays true unless the type check passes, so any exception, whether from
      // Module1.zgp or the InvalidCastException, disposes the half-built wrapper in the finally
      // block.
      bool doDispose = true;
      try
      {
        AcGe.EntityId et = Module1.zgp((AcGeEntity3d*)unmanagedPointer.ToPointer());
        if (et != AcGe.EntityId.Type_Line3d)
          throw new InvalidCastException();
        GC.KeepAlive(this);
        doDispose = false;
      }
      finally
      {
        if (doDispose)
          Dispose(true);
      }
    }
    public new static Line3d Create(IntPtr unmanagedPointer, bool autoDelete) { return new Line3d(unmanagedPointer, autoDelete); }
  }
}
