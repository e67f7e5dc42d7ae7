/*
 * Wraps a native 2D external curve, a Curve2d whose geometry comes from a definition pointer plus
 * a kind tag. Callers can ask whether the curve is defined, whether it is a NURBS curve, which
 * kind it is and whether it owns its definition. Set attaches a new definition, and SetToOwnCurve
 * is also available. Each member converts the stored pointer to the typed native pointer, makes
 * one native call and keeps the wrapper reachable until that call returns.
 */
#pragma warning disable 1591

namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeExternalCurve2d")]
  public sealed class ExternalCurve2d : Curve2d
  {


    internal unsafe AcGeExternalCurve2d* GetImpObj()
    {
      return (AcGeExternalCurve2d*)base.GetImpObj();
    }

    private protected ExternalCurve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public static ExternalCurve2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new ExternalCurve2d(unmanagedPointer, autoDelete);
    }

    public unsafe bool IsNurbCurve
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // The native bool is turned into 0 or 1 and then tested, so the getter returns true
        // exactly when the native query does.
        int result;
        if (AcGe.acdbExternalCurve2dIsNurbCurve(this.GetImpObj()))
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
        if (AcGe.acdbExternalCurve2dIsDefined(this.GetImpObj()))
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
        // enums must keep identical values for every kind.
        AcGe.ExternalEntityKind result = AcGe.acdbExternalCurve2dExternalCurveKind(this.GetImpObj());
        GC.KeepAlive(this);
        return (ExternalEntityKind)result;
      }
    }

    public unsafe bool IsOwnerOfCurve
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.acdbExternalCurve2dIsOwnerOfCurveDef(this.GetImpObj()))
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
    /// The managed side does not check that curveDef matches curveKind. The pointer goes to the
    /// native side untyped, the kind is cast to the native enum by value, and a fixed true is
    /// passed as the last native argument.
    /// </summary>
    public unsafe void Set(IntPtr curveDef, ExternalEntityKind curveKind)
    {
      AcGeExternalCurve2d* impObj = this.GetImpObj();
      void* curveDefPointer = curveDef.ToPointer();
      AcGe.acdbExternalCurve2dSet(impObj, curveDefPointer, (AcGe.ExternalEntityKind)curveKind, true);
      GC.KeepAlive(this);
    }

    public unsafe void SetToOwnCurve()
    {
      AcGe.acdbExternalCurve2dSetToOwnCurveDef(this.GetImpObj());
      GC.KeepAlive(this);
    }
  }
}
