/*
 * Wraps a native 3D curve object and forwards geometric queries to it through unsafe pointer
 * calls. The static Create factory reads the native entity's kind and builds the matching managed
 * subclass, so a raw pointer becomes the most specific wrapper. Instance methods fetch the native
 * pointer with GetImpObj, call the native routine, then call GC.KeepAlive on the wrapper.
 * Overloads that differ from a sibling only by leaving out a tolerance delegate to it with
 * Tolerance.Global.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Geometry;

[Wrapper("AcGeCurve3d")]
public abstract partial class Curve3d : Entity3d
{
  /// <summary>
  /// Passes the native pointer and the autoDelete flag unchanged to the Entity3d base; U1 marshals
  /// the flag as a one-byte boolean.
  /// </summary>
  internal Curve3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    : base(unmanagedPointer, autoDelete)
  {
  }

  /// <summary>
  /// Casts the base's native pointer to the curve type without a check, so it relies on the wrapper
  /// having been built over a native curve.
  /// </summary>
  internal unsafe AcGeCurve3d* GetImpObj() => (AcGeCurve3d*) base.GetImpObj();

  /// <summary>
  /// Linear and spline kinds are tested first with isKindOf, which also accepts derived kinds, so
  /// every member of those families goes to its family factory; the other kinds are matched by
  /// exact type. For example, a native circular arc fails both isKindOf tests, its type is
  /// kCircArc3d, and CircularArc3d.Create wraps it. Any kind not listed throws
  /// InvalidOperationException.
  /// </summary>
  public static unsafe Curve3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
  {
    AcGeCurve2d* cRef = (AcGeCurve2d*) unmanagedPointer.ToPointer();
    if (AcGeEntity2d.isKindOf((AcGeEntity2d*) cRef, AcGe.EntityId.kLinearEnt3d))
      return (Curve3d) LinearEntity3d.Create(unmanagedPointer, autoDelete);
    if (AcGeEntity2d.isKindOf((AcGeEntity2d*) cRef, AcGe.EntityId.kSplineEnt3d))
      return (Curve3d) SplineEntity3d.Create(unmanagedPointer, autoDelete);
    switch (AcGeEntity2d.type((AcGeEntity2d*) cRef))
    {
      case AcGe.EntityId.kCircArc3d:
        return (Curve3d) CircularArc3d.Create(unmanagedPointer, autoDelete);
      case AcGe.EntityId.kEllipArc3d:
        return (Curve3d) EllipticalArc3d.Create(unmanagedPointer, autoDelete);
      case AcGe.EntityId.kCompositeCrv3d:
        return (Curve3d) CompositeCurve3d.Create(unmanagedPointer, autoDelete);
      case AcGe.EntityId.kExternalCurve3d:
        return (Curve3d) ExternalCurve3d.Create(unmanagedPointer, autoDelete);
      case AcGe.EntityId.kOffsetCurve3d:
        return (Curve3d) OffsetCurve3d.Create(unmanagedPointer, autoDelete);
      default:
        throw new InvalidOperationException();
    }
  }

  /// <summary>
  /// Converts the typed pointer to IntPtr and always passes autoDelete as false.
  /// </summary>
  internal static unsafe Curve3d Create(AcGeCurve3d* unmanagedPointer)
  {
    IntPtr unmanagedPointer1 = new IntPtr((void*) unmanagedPointer);
    return Curve3d.Create(unmanagedPointer1, false);
  }

  public unsafe Interval GetInterval()
  {
    // The managed Interval is created first so that the native getInterval can write its result
    // into that Interval's native object, which is then returned.
    Interval interval = new Interval();
    AcGeCurve3d* impObj = this.GetImpObj();
    AcGeInterval* ReturnValue = interval.GetImpObj();
    AcGeCurve3d.getInterval(impObj, ReturnValue);
    // Keeps this wrapper reachable until after the native call, so the garbage collector cannot
    // reclaim it while getInterval is still using its pointer.
    GC.KeepAlive((object) this);
    return interval;
  }

  public unsafe void SetInterval(Interval value)
  {
    // The native success flag goes to Interop.CheckBool rather than back to the caller.
    Interop.CheckBool(AcGeCurve3d.setInterval(this.GetImpObj(), value.GetImpObj()));
    GC.KeepAlive((object) this);
  }

  public unsafe Curve3d GetReverseParameterCurve()
  {
    // The pointer returned by reverseParam is wrapped through Create with autoDelete false, so the
    // result gets the subclass that matches its native kind.
    IntPtr unmanagedPointer = new IntPtr((void*) AcGeCurve3d.reverseParam(this.GetImpObj()));
    Curve3d curve3d = Curve3d.Create(unmanagedPointer, false);
    GC.KeepAlive((object) this);
    return curve3d;
  }

  public double GetDistanceTo(Curve3d curve)
  {
    // Supplies Tolerance.Global to the overload that takes a Tolerance; each tolerance-free query
    // below follows the same pattern.
    double distanceTo = this.GetDistanceTo(curve, Tolerance.Global);
    GC.KeepAlive((object) this);
    return distanceTo;
  }

  public double GetDistanceTo(Point3d point)
  {
    double distanceTo = this.GetDistanceTo(point, Tolerance.Global);
    GC.KeepAlive((object) this);
    return distanceTo;
  }

  public PointOnCurve3d[] GetClosestPointTo(Curve3d curve3d)
  {
    PointOnCurve3d[] closestPointTo = this.GetClosestPointTo(curve3d, Tolerance.Global);
    GC.KeepAlive((object) this);
    return closestPointTo;
  }

  public PointOnCurve3d GetClosestPointTo(Point3d point)
  {
    PointOnCurve3d closestPointTo = this.GetClosestPointTo(point, Tolerance.Global);
    GC.KeepAlive((object) this);
    return closestPointTo;
  }

  public PointOnCurve3d[] GetProjectedClosestPointTo(
    Curve3d curve3d,
    Vector3d projectDirection)
  {
    PointOnCurve3d[] projectedClosestPointTo = this.GetProjectedClosestPointTo(curve3d, projectDirection, Tolerance.Global);
    GC.KeepAlive((object) this);
    return projectedClosestPointTo;
  }

  public PointOnCurve3d GetProjectedClosestPointTo(
    Point3d point,
    Vector3d projectDirection)
  {
    PointOnCurve3d projectedClosestPointTo = this.GetProjectedClosestPointTo(point, projectDirection, Tolerance.Global);
    GC.KeepAlive((object) this);
    return projectedClosestPointTo;
  }

  public PointOnCurve3d GetNormalPoint(Point3d point)
  {
    PointOnCurve3d normalPoint = this.GetNormalPoint(point, Tolerance.Global);
    GC.KeepAlive((object) this);
    return normalPoint;
  }

  public Entity3d GetProjectedEntity(Plane projectionPlane, Vector3d projectDirection)
  {
    Entity3d projectedEntity = this.GetProjectedEntity(projectionPlane, projectDirection, Tolerance.Global);
    GC.KeepAlive((object) this);
    return projectedEntity;
  }

  public Entity3d GetOrthoProjectEntity(Plane projectionPlane)
  {
    Entity3d orthoProjectEntity = this.GetOrthoProjectEntity(projectionPlane, Tolerance.Global);
    GC.KeepAlive((object) this);
    return orthoProjectEntity;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsOn(double value)
  {
    // The result is turned into 0 or 1 and compared back, which gives the same boolean; the other
    // bool queries use the same form.
    int num = this.IsOn(value, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsOn(Point3d point, out double value)
  {
    int num = this.IsOn(point, out value, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsOn(Point3d point)
  {
    int num = this.IsOn(point, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  public double GetParameterOf(Point3d point)
  {
    double parameterOf = this.GetParameterOf(point, Tolerance.Global);
    GC.KeepAlive((object) this);
    return parameterOf;
  }

  public Curve3d[] GetTrimmedOffset(
    double distance,
    Vector3d planeNormal,
    OffsetCurveExtensionType extensionType)
  {
    Curve3d[] trimmedOffset = this.GetTrimmedOffset(distance, planeNormal, extensionType, Tolerance.Global);
    GC.KeepAlive((object) this);
    return trimmedOffset;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsClosed()
  {
    int num = this.IsClosed(Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsPlanar(out Plane plane)
  {
    int num = this.IsPlanar(out plane, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsLinear(out Line3d line)
  {
    int num = this.IsLinear(out line, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsCoplanarWith(Curve3d curve3d, out Plane plane)
  {
    int num = this.IsCoplanarWith(curve3d, out plane, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsDegenerate(out Entity3d result)
  {
    int num = this.IsDegenerate(out result, Tolerance.Global) ? 1 : 0;
    GC.KeepAlive((object) this);
    return num != 0;
  }

  public unsafe double GetLength(
    double fromParameter,
    double toParameter,
    double tolerance)
  {
    // Unlike the overloads above, the tolerance here is a raw double passed straight to the native
    // length routine along with both parameters.
    double length = AcGeCurve3d.length(this.GetImpObj(), fromParameter, toParameter, tolerance);
    GC.KeepAlive((object) this);
    return length;
  }

  public unsafe double GetParameterAtLength(
    double datumParameter,
    double length,
    [MarshalAs(UnmanagedType.U1)] bool direction,
    double tolerance)
  {
    // All four arguments go unchanged to the native paramAtLength, with direction marshaled as a
    // one-byte boolean.
    double parameterAtLength = AcGeCurve3d.paramAtLength(this.GetImpObj(), datumParameter, length, direction, tolerance);
    GC.KeepAlive((object) this);
    return parameterAtLength;
  }

  public double GetArea(double startingParameter, double endingParameter)
  {
    double area = this.GetArea(startingParameter, endingParameter, Tolerance.Global);
    GC.KeepAlive((object) this);
    return area;
  }
}
