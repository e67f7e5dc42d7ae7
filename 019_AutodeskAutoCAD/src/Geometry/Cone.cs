/*
 * Wraps a native cone surface and reads or writes its radius, angles and height through Module1
 * calls on the pointer from GetImpObj. Each member keeps the wrapper alive until its native call
 * has returned.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeCone")]
  public sealed partial class Cone : Surface
  {
    internal unsafe AcGeCone* GetImpObj() { return (AcGeCone*)base.GetImpObj(); }
    private Cone(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }
    public new static Cone Create(IntPtr unmanagedPointer, bool autoDelete) { return new Cone(unmanagedPointer, autoDelete); }
    public unsafe double BaseRadius
    {
      get { double rt = Module1.yzh(GetImpObj()); GC.KeepAlive(this); return rt; }
      set { Module1.yyv(GetImpObj(), value); GC.KeepAlive(this); }
    }
    public unsafe double HalfAngle
    {
      get { double rt = Module1.yze(GetImpObj()); GC.KeepAlive(this); return rt; }
    }
    public unsafe Interval Height
    {
      // Each read builds a new Interval and has Module1.yzc fill that interval's native object
      // from the cone.
      get { Interval rt = new Interval(); Module1.yzc(GetImpObj(), rt.GetImpObj()); GC.KeepAlive(this); return rt; }
      // A disposed value throws ObjectDisposedException from Interval.GetImpObj before the cone is
      // touched.
      set { Module1.yyt(GetImpObj(), value.GetImpObj()); GC.KeepAlive(this); }
    }
    public unsafe bool IsOuterNormal { get { bool rt = Module1.yyw(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe double GetHeightAt(double parameter) { double rt = Module1.yzb(GetImpObj(), parameter); GC.KeepAlive(this); return rt; }
    /// <summary>
    /// Checks closure against Tolerance.Global by calling the tolerance-taking overload.
    /// </summary>
    public bool IsClosed() { bool rt = IsClosed(Autodesk.AutoCAD.Geometry.Tolerance.Global); GC.KeepAlive(this); return rt; }
    public unsafe void SetAngles(double startAngle, double endAngle) { Module1.yyu(GetImpObj(), startAngle, endAngle); GC.KeepAlive(this); }
    public Point3d [] IntersectWith(LinearEntity3d linearEntity)
    {
        // Uses Tolerance.Global, while the overload that takes a tolerance does the actual
        // intersection.
        Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
        Point3d [] rt = IntersectWith(linearEntity, tol); GC.KeepAlive(this); return rt;
    }
  }
}
