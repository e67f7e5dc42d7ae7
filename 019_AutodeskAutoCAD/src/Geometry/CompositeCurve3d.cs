/*
 * Wraps a native 3D composite curve and turns a CompositeParameter's m_param and m_si fields into
 * a single double through Module1.yyn.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeCompositeCurve3d")]
  public sealed class CompositeCurve3d : Curve3d
  {
    internal unsafe AcGeCompositeCurve3d* GetImpObj() { return (AcGeCompositeCurve3d*)base.GetImpObj(); }
    /// <summary>
    /// The constructor is private, so instances come only from Create.
    /// </summary>
    CompositeCurve3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }
    public new static CompositeCurve3d Create(IntPtr unmanagedPointer, bool autoDelete) { return new CompositeCurve3d(unmanagedPointer, autoDelete); }
    public unsafe double LocalToGlobalParameter(CompositeParameter value) { double rt = Module1.yyn(GetImpObj(), value.m_param, value.m_si); GC.KeepAlive(this); return rt; }
  }
}
