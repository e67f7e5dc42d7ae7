/*
 * Wraps a native 3D position point as a PointEntity3d whose only added operation is Set, which
 * passes x, y and z to the native object in one call. The constructor is private, so instances
 * come from Create with a raw pointer and an autoDelete flag.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGePosition3d")]
  public sealed class Position3d : PointEntity3d
  {


    internal unsafe AcGePosition3d* GetImpObj()
    {
      return (AcGePosition3d*)base.GetImpObj();
    }

    private Position3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static Position3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new Position3d(unmanagedPointer, autoDelete);
    }

    public unsafe void Set(double x, double y, double z)
    {
      AcGe.acdbPosition3dSet(this.GetImpObj(), x, y, z);
      GC.KeepAlive(this);
    }
  }
}
