/*
 * Wraps a native 2D offset curve as a Curve2d. It exposes the base curve the offset is taken from,
 * the offset distance and the parameter direction. Reading Curve wraps the returned native pointer
 * through Curve2d.Create, and setting Curve hands the given curve's native pointer to the native
 * setter. OffsetDistance reads and writes go straight to the native object.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeOffsetCurve2d")]
  public sealed class OffsetCurve2d : Curve2d
  {


    internal unsafe AcGeOffsetCurve2d* GetImpObj()
    {
      return (AcGeOffsetCurve2d*)base.GetImpObj();
    }

    protected internal OffsetCurve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static OffsetCurve2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new OffsetCurve2d(unmanagedPointer, autoDelete);
    }

    public unsafe Curve2d Curve
    {
      get
      {
        // Curve2d.Create is given only the pointer returned by the native getter, with no
        // autoDelete flag, and it chooses the managed wrapper for it.
        Curve2d result = Curve2d.Create(AcGe.acdbOffsetCurve2dCurve(this.GetImpObj()));
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGeOffsetCurve2d* impObj = this.GetImpObj();
        // A null value throws NullReferenceException at value.GetImpObj(), before the native
        // setter runs.
        AcGeCurve2d* impObj2 = value.GetImpObj();
        AcGe.acdbOffsetCurve2dSetCurve(impObj, impObj2);
        GC.KeepAlive(this);
      }
    }

    public unsafe double OffsetDistance
    {
      get
      {
        double result = AcGe.acdbOffsetCurve2dOffsetDistance(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGe.acdbOffsetCurve2dSetOffsetDistance(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    public unsafe bool ParameterDirection
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        // The native bool is turned into 0 or 1 and then tested, so the getter returns true
        // exactly when the native parameter-direction query does.
        if (AcGe.acdbOffsetCurve2dParamDir(this.GetImpObj()))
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
