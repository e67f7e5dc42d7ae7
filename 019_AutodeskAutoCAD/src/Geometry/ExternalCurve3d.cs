/*
 * Wraps a native 3D external curve as a Curve3d and answers read-only questions about it. It
 * reports whether the curve is defined and which ExternalEntityKind it is, and whether its
 * geometry is a line, ray, line segment, circular arc, elliptical arc or NURBS curve. Every
 * property converts the stored pointer to the typed native pointer, makes one native query and
 * keeps the wrapper reachable until the query returns. Nothing is cached, so each read reflects
 * the native object's current state. Unlike ExternalCurve2d, this class exposes no setters or
 * ownership members.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeExternalCurve3d")]
  public sealed class ExternalCurve3d : Curve3d
  {


    internal unsafe AcGeExternalCurve3d* GetImpObj()
    {
      return (AcGeExternalCurve3d*)base.GetImpObj();
    }

    protected internal ExternalCurve3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static ExternalCurve3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new ExternalCurve3d(unmanagedPointer, autoDelete);
    }

    public unsafe bool IsLine
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Each Is* getter turns the native bool into 0 or 1 and tests it, so it returns true
        // exactly when its own native query does. The line, ray and line-segment tests are
        // separate native calls, and none is derived from another here.
        int result;
        if (AcGe.acdbExternalCurve3dIsLine(this.GetImpObj()))
        {
          result = 1;
        }
        else
        {
          result = 0;
        }
        // The call comes after the native query so that the wrapper, and with it the pointer it
        // handed out, stays reachable for the whole query.
        GC.KeepAlive(this);
        return (byte)result != 0;
      }
    }

    public unsafe bool IsRay
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve3dIsRay(this.GetImpObj()))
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

    public unsafe bool IsLineSegment
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve3dIsLineSeg(this.GetImpObj()))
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

    public unsafe bool IsCircularArc
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve3dIsCircularArc(this.GetImpObj()))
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

    public unsafe bool IsEllipticalArc
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve3dIsEllipticalArc(this.GetImpObj()))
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

    public unsafe bool IsNurbCurve
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve3dIsNurbCurve(this.GetImpObj()))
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

    public unsafe bool IsDefined
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve3dIsDefined(this.GetImpObj()))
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

    public unsafe ExternalEntityKind ExternalCurveKind
    {
      get
      {
        // The native enum is cast to the managed ExternalEntityKind by numeric value, so the two
        // enum definitions must stay in step.
        AcGe.ExternalEntityKind result = AcGe.acdbExternalCurve3dExternalCurveKind(this.GetImpObj());
        GC.KeepAlive(this);
        return (ExternalEntityKind)result;
      }
    }
  }
}
