/*
 * Abstract base wrapper for native 2D spline curves. It exposes degree, order, knot count and
 * knots, control-point count, parameter range, a fit-data flag, and per-knot read and write. Its
 * static Create reads the native entity type and builds the matching concrete wrapper, which is a
 * polyline, a cubic spline or a NURBS curve. Each property and method turns the stored pointer
 * into a spline pointer, makes one native call and keeps the wrapper reachable until that call
 * returns.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeSplineEnt2d")]
  public abstract partial class SplineEntity2d : Curve2d
  {


    internal unsafe AcGeSplineEnt2d* GetImpObj()
    {
      return (AcGeSplineEnt2d*)base.GetImpObj();
    }

    private protected SplineEntity2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static unsafe SplineEntity2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      AcGeSplineEnt2d* impObj = (AcGeSplineEnt2d*)unmanagedPointer.ToPointer();
      checked
      {
        IntPtr intPtr;
        // The type id is read through the AcGeEntity2d view of the pointer. For example, a pointer
        // that reports kNurbCurve2d is passed unchanged, with the same autoDelete flag, to
        // NurbCurve2d.Create.
        switch (AcGe.acdbEntity2dType(((AcGeEntity2d*)impObj)))
        {
          case AcGe.EntityId.kPolyline2d:
            intPtr = new IntPtr((void*)impObj);
            return PolylineCurve2d.Create(intPtr, autoDelete);
          case AcGe.EntityId.kCubicSplineCurve2d:
            intPtr = new IntPtr((void*)impObj);
            return CubicSplineCurve2d.Create(intPtr, autoDelete);
          case AcGe.EntityId.kNurbCurve2d:
            intPtr = new IntPtr((void*)impObj);
            return NurbCurve2d.Create(intPtr, autoDelete);
          default:
            // Any native type other than these three throws InvalidOperationException, and no
            // wrapper is created.
            throw new InvalidOperationException();
        }
      }
    }

    public unsafe bool IsRational
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        // The native bool is turned into 0 or 1 and then tested, so the getter returns true
        // exactly when the native rational query does.
        if (AcGe.acdbSplineEntIsRational(this.GetImpObj()))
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

    public unsafe int Degree
    {
      get
      {
        int result = AcGe.acdbSplineEntDegree(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe int Order
    {
      get
      {
        int result = AcGe.acdbSplineEntOrder(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe int NumKnots
    {
      get
      {
        int result = AcGe.acdbSplineEntNumKnots(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe KnotCollection Knots
    {
      get
      {
        // Each read wraps the pointer from the native call in a new KnotCollection with fixed
        // flags true and false. The collection is not cached on this wrapper.
        IntPtr knotsPointer = new IntPtr((void*)AcGe.acdbSplineEntKnotCollection(this.GetImpObj()));
        KnotCollection result = new KnotCollection(knotsPointer, true, false);
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe int NumControlPoints
    {
      get
      {
        int result = AcGe.acdbSplineEntNumControlPoints(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public int GetContinuityAtKnot(int index)
    {
      // The global tolerance is read on each call and passed to the overload that takes an
      // explicit tolerance.
      Tolerance global = Tolerance.Global;
      checked
      {
        int result = this.GetContinuityAtKnot(index, global);
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe double StartParameter
    {
      get
      {
        double result = AcGe.acdbSplineEntStartParam(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe double EndParameter
    {
      get
      {
        double result = AcGe.acdbSplineEntEndParam(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe bool HasFitData
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbSplineEntHasFitData(this.GetImpObj()))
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

    public unsafe double GetKnotAt(int index)
    {
      checked
      {
        // The managed side does not check the index against NumKnots before the native call.
        double result = AcGe.acdbSplineEntGetKnotAt(this.GetImpObj(), index);
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe void SetKnotAt(int index, double value)
    {
      checked
      {
        // One knot is written in place. Neither the index nor the order of neighbouring knot
        // values is checked here.
        AcGe.acdbSplineEntSetKnotAt(this.GetImpObj(), index, value);
        GC.KeepAlive(this);
      }
    }
  }
}
