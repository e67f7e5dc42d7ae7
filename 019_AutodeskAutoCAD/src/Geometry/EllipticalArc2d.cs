/*
 * Wraps a native 2D elliptical arc as a Curve2d. Callers can read and change its radii, read its
 * start and end angles and its direction, reset both angles, or set the arc from a circular arc.
 * The IntersectWith, IsCircular and IsInside overloads that take no tolerance fill in
 * Tolerance.Global and forward to the overloads that do take one. Property reads and writes go
 * straight to the native getters and setters, so the managed object caches no geometry.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeEllipArc2d")]
  public sealed partial class EllipticalArc2d : Curve2d
  {


    internal unsafe AcGeEllipArc2d* GetImpObj()
    {
      return (AcGeEllipArc2d*)base.GetImpObj();
    }

    private protected EllipticalArc2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static EllipticalArc2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new EllipticalArc2d(unmanagedPointer, autoDelete);
    }

    public Point2d[] IntersectWith(LinearEntity2d line)
    {
      // Tolerance.Global is read on each call, so a change to the global tolerance affects every
      // later call.
      Tolerance global = Tolerance.Global;
      Point2d[] result = this.IntersectWith(line, global);
      GC.KeepAlive(this);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsCircular()
    {
      bool result;
      Tolerance global = Tolerance.Global;
      result = this.IsCircular(global);
      GC.KeepAlive(this);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsInside(Point2d point)
    {
      bool result;
      Tolerance global = Tolerance.Global;
      result = this.IsInside(point, global);
      GC.KeepAlive(this);
      return result;
    }

    public unsafe double MinorRadius
    {
      get
      {
        double result = AcGe.acdbEllipArc2dMinorRadius(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGe.acdbEllipArc2dSetMinorRadius(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    public unsafe double MajorRadius
    {
      get
      {
        double result = AcGe.acdbEllipArc2dMajorRadius(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        AcGe.acdbEllipArc2dSetMajorRadius(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    public unsafe double StartAngle
    {
      get
      {
        double result = AcGe.acdbEllipArc2dStartAngle(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe double EndAngle
    {
      get
      {
        double result = AcGe.acdbEllipArc2dEndAngle(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe bool IsClockWise
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // The native bool is turned into 0 or 1 and then tested, so true means the native arc
        // reports itself as clockwise.
        int result;
        if (AcGe.acdbEllipArc2dIsClockWise(this.GetImpObj()))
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

    /// <summary>
    /// Start and end are passed together in one native call, because StartAngle and EndAngle expose
    /// getters only.
    /// </summary>
    public unsafe void SetAngles(double startAngle, double endAngle)
    {
      AcGe.acdbEllipArc2dSetAngles(this.GetImpObj(), startAngle, endAngle);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The circular arc's native pointer is handed to the native set call. A null arc throws
    /// NullReferenceException at arc.GetImpObj(), before any native call is made.
    /// </summary>
    public unsafe void Set(CircularArc2d arc)
    {
      AcGeEllipArc2d* impObj = this.GetImpObj();
      AcGeCircArc2d* impObj2 = arc.GetImpObj();
      AcGe.acdbEllipArc2dSet(impObj, impObj2);
      GC.KeepAlive(this);
    }
  }
}
