/*
 * Wraps a native 2D cubic spline curve as a SplineEntity2d and reports how many fit points it
 * holds. SplineEntity2d.Create sends pointers whose native type is a cubic spline here. The
 * constructor is private, so other code gets instances through Create, which passes the raw
 * pointer and the autoDelete flag to the base wrapper unchanged.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeCubicSplineCurve2d")]
  public sealed class CubicSplineCurve2d : SplineEntity2d
  {


    internal unsafe AcGeCubicSplineCurve2d* GetImpObj()
    {
      return (AcGeCubicSplineCurve2d*)base.GetImpObj();
    }

    private CubicSplineCurve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static CubicSplineCurve2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new CubicSplineCurve2d(unmanagedPointer, autoDelete);
    }

    public unsafe int NumFitPoints
    {
      get
      {
        int result = AcGe.acdbCubicSplineCurve2dNumFitPoints(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }
  }
}
