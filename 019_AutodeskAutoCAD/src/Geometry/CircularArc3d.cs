/*
 * Wraps a native circular arc in 3D space, with each member handing the pointer from GetImpObj
 * either to a Module1 routine or to a tolerance-taking overload defined elsewhere in this partial
 * class. The overloads without a tolerance pass Tolerance.Global, so their results follow whatever
 * global tolerance is current at call time. Every member ends with GC.KeepAlive(this), which keeps
 * the wrapper reachable, and so its native object alive, until the native work has returned.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeCircArc3d")]
  public sealed partial class CircularArc3d : Curve3d
  {
    /// <summary>
    /// Reinterprets the base class pointer as the arc type, so it is only as valid as the native
    /// object the base holds.
    /// </summary>
    internal unsafe AcGeCircArc3d* GetImpObj() { return (AcGeCircArc3d*)base.GetImpObj(); }
    internal CircularArc3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Factory that forwards the pointer and the autoDelete flag unchanged to the constructor and
    /// on to the base.
    /// </summary>
    public new static CircularArc3d Create(IntPtr unmanagedPointer, bool autoDelete) { return new CircularArc3d(unmanagedPointer, autoDelete); }
    public Point3d [] ClosestPointToPlane(PlanarEntity plane)
    {
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Point3d [] rt = ClosestPointToPlane(plane, tol); GC.KeepAlive(this); return rt;
    }
    public Point3d [] IntersectWith(PlanarEntity plane)
    {
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Point3d [] rt = IntersectWith(plane, tol); GC.KeepAlive(this); return rt;
    }
    public Point3d [] IntersectWith(CircularArc3d arc)
    {
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Point3d [] rt = IntersectWith(arc, tol); GC.KeepAlive(this); return rt;
    }
    public Point3d [] IntersectWith(LinearEntity3d line)
    {
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Point3d [] rt = IntersectWith(line, tol); GC.KeepAlive(this); return rt;
    }
    public Point3d [] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection)
    {
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Point3d [] rt = ProjectedIntersectWith(line, projectionDirection, tol); GC.KeepAlive(this); return rt;
    }
    public Line3d GetTangent(Point3d pointValue) 
    {
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Line3d rt = GetTangent(pointValue, tol);
        GC.KeepAlive(this);
        return rt;
    }

    public unsafe Plane GetPlane()
    {
        // A fresh Plane is built on each call and its native object is filled by Module1.yxw from
        // the arc, so no Plane instance is shared between calls.
        Plane rt = new Plane();
        Module1.yxw(GetImpObj(), rt.GetImpObj());
        GC.KeepAlive(this);
        return rt;
    }
    public bool IsInside(Point3d pointValue) { bool rt = IsInside(pointValue, Autodesk.AutoCAD.Geometry.Tolerance.Global); GC.KeepAlive(this); return rt; }
    public unsafe double Radius
    {
        get { double rt = Module1.yxr(GetImpObj()); GC.KeepAlive(this); return rt; }
        set { Module1.yxk(GetImpObj(), value); GC.KeepAlive(this); }
    }
    public unsafe double StartAngle
    {
        get { double rt = Module1.yxq(GetImpObj()); GC.KeepAlive(this); return rt; }
    }
    public unsafe double EndAngle
    {
        get { double rt = Module1.yxp(GetImpObj()); GC.KeepAlive(this); return rt; }
    }
    public unsafe void SetAngles(double startAngle, double endAngle)
    {
        // Both angles go to the native object in one call, because StartAngle and EndAngle have no
        // setters of their own.
        Module1.yxj(GetImpObj(), startAngle, endAngle);
        GC.KeepAlive(this);
    }
  }
}
