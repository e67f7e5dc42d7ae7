/*
 * Wraps a native 3D offset curve as a Curve3d, exposing the curve it is offset from, the offset
 * distance and the parameter direction. The constructor is private, so instances come from Create.
 * A read of Curve goes through Curve3d.Create with the native base-curve pointer, and a write
 * passes the given curve's native pointer to the native setter.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeOffsetCurve3d")]
  public sealed class OffsetCurve3d : Curve3d
  {


    internal unsafe AcGeOffsetCurve3d* GetImpObj()
    {
      return (AcGeOffsetCurve3d*)base.GetImpObj();
    }

    private OffsetCurve3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static OffsetCurve3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new OffsetCurve3d(unmanagedPointer, autoDelete);
    }

    public unsafe Curve3d Curve
    {
      get
      {
        // The pointer returned by the native getter is given to Curve3d.Create on its own, with no
        // autoDelete flag, and that call chooses the managed wrapper type.
        Curve3d result = Curve3d.Create(AcGe.acdbOffsetCurve3dCurve(this.GetImpObj()));
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGeOffsetCurve3d* impObj = this.GetImpObj();
        // A null value throws NullReferenceException here, before the native setter is reached.
        AcGeCurve3d* impObj2 = value.GetImpObj();
        AcGe.acdbOffsetCurve3dSetCurve(impObj, impObj2);
        GC.KeepAlive(this);
      }
    }

    public unsafe double OffsetDistance
    {
      get
      {
        double result = AcGe.acdbOffsetCurve3dOffsetDistance(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGe.acdbOffsetCurve3dSetOffsetDistance(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    public unsafe bool ParameterDirection
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        // The native bool is turned into 0 or 1 and then tested, so the result matches the native
        // parameter-direction query exactly.
        if (AcGe.acdbOffsetCurve3dParamDir(this.GetImpObj()))
        {
          result = 1;
        }
        else
        {
          result = 0;
        }
        GC.KeepAlive(this);
        return (byte)result != 0;
      }
    }
  }
}
