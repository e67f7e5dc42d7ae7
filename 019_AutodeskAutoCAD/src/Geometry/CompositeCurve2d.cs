/*
 * Wraps a native 2D composite curve and turns a CompositeParameter's m_param and m_si fields into
 * one double through Module1.yyh, keeping the wrapper alive until the native call returns.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeCompositeCurve2d")]
  public sealed class CompositeCurve2d : Curve2d
  {
    internal unsafe AcGeCompositeCurve2d* GetImpObj() { return (AcGeCompositeCurve2d*)base.GetImpObj(); }
    protected internal CompositeCurve2d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }
    public new static CompositeCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) { return new CompositeCurve2d(unmanagedPointer, autoDelete); }
    public unsafe double LocalToGlobalParameter(CompositeParameter value) { double rt = Module1.yyh(GetImpObj(), value.m_param, value.m_si); GC.KeepAlive(this); return rt; }
  }
}
