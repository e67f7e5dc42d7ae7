/*
 * Wraps a native 2D point-on-curve as a PointEntity2d, pairing a curve with a parameter value on
 * it. Both the curve and the parameter can be read and replaced. A read of Curve comes back
 * through Curve2d.Create from the native pointer, and writes to Curve and Parameter go straight to
 * the native setters with no check on the managed side.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGePointOnCurve2d")]
  public sealed class PointOnCurve2d : PointEntity2d
  {


    internal unsafe AcGePointOnCurve2d* GetImpObj()
    {
      return (AcGePointOnCurve2d*)base.GetImpObj();
    }

    protected internal PointOnCurve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static PointOnCurve2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new PointOnCurve2d(unmanagedPointer, autoDelete);
    }

    public unsafe Curve2d Curve
    {
      get
      {
        Curve2d result = Curve2d.Create(AcGe.acdbPointOnCurve2dCurve(this.GetImpObj()));
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGePointOnCurve2d* impObj = this.GetImpObj();
        // A null curve throws NullReferenceException at value.GetImpObj(), before the native
        // setter runs.
        AcGeCurve2d* impObj2 = value.GetImpObj();
        AcGe.acdbPointOnCurve2dSetCurve(impObj, impObj2);
        GC.KeepAlive(this);
      }
    }

    public unsafe double Parameter
    {
      get
      {
        double result = AcGe.acdbPointOnCurve2dParameter(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // The value goes to the native object as given. The parameter is not checked against the
        // curve's range here.
        AcGe.acdbPointOnCurve2dSetParameter(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }
  }
}
