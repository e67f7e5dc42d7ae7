/*
 * Wraps a native 3D cubic spline curve as a SplineEntity3d and reports how many fit points it
 * holds. Instances are built through Create or the internal constructor, and both pass the raw
 * pointer and the autoDelete flag straight to the base wrapper. Each read of NumberOfFitPoints
 * asks the native object again, so no count is cached on the managed side.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeCubicSplineCurve3d")]
  public sealed class CubicSplineCurve3d : SplineEntity3d
  {


    internal unsafe AcGeCubicSplineCurve3d* GetImpObj()
    {
      return (AcGeCubicSplineCurve3d*)base.GetImpObj();
    }

    internal CubicSplineCurve3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static CubicSplineCurve3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new CubicSplineCurve3d(unmanagedPointer, autoDelete);
    }

    public unsafe int NumberOfFitPoints
    {
      get
      {
        int result = AcGe.acdbCubicSplineCurve3dNumFitPoints(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }
  }
}
