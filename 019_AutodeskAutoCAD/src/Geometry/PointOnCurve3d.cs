/*
 * Wraps a native 3D point-on-curve as a PointEntity3d, pairing a curve with a parameter on it.
 * Callers can read and replace both the curve and the parameter, and they can ask whether the
 * point is singular. Curve reads go through Curve3d.Create with the native pointer, while Curve
 * and Parameter writes go directly to the native setters. IsSingular without arguments fills in
 * Tolerance.Global and calls the overload that takes a tolerance.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGePointOnCurve3d")]
  public sealed partial class PointOnCurve3d : PointEntity3d
  {


    internal unsafe AcGePointOnCurve3d* GetImpObj()
    {
      return (AcGePointOnCurve3d*)base.GetImpObj();
    }

    internal PointOnCurve3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static PointOnCurve3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new PointOnCurve3d(unmanagedPointer, autoDelete);
    }

    public unsafe Curve3d Curve
    {
      get
      {
        Curve3d result = Curve3d.Create(AcGe.acdbPointOnCurve3dCurve(this.GetImpObj()));
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGePointOnCurve3d* impObj = this.GetImpObj();
        // A null curve throws NullReferenceException at value.GetImpObj(), before any native call.
        AcGeCurve3d* impObj2 = value.GetImpObj();
        AcGe.acdbPointOnCurve3dSetCurve(impObj, impObj2);
        GC.KeepAlive(this);
      }
    }

    public unsafe double Parameter
    {
      get
      {
        double result = AcGe.acdbPointOnCurve3dParameter(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGe.acdbPointOnCurve3dSetParameter(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSingular()
    {
      bool result;
      // The global tolerance is read at call time, so changing it changes the results of later
      // singularity tests.
      Tolerance global = Tolerance.Global;
      result = this.IsSingular(global);
      GC.KeepAlive(this);
      return result;
    }
  }
}
