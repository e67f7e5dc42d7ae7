/*
 * Holds a native curve-boundary object behind a disposable managed wrapper. Callers can ask
 * whether the boundary is degenerate, how many elements it has and whether it owns its curves, and
 * they can replace its contour. Every member first turns the stored UnmanagedObject handle into a
 * typed pointer through GetImpObj, then makes a native call, then keeps the wrapper reachable
 * until that call returns. The DeleteUnmanagedObject override releases the native storage.
 */
namespace Autodesk.AutoCAD.Geometry
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;

  [Wrapper("AcGeCurveBoundary")]
  public sealed partial class CurveBoundary : DisposableWrapper, ICloneable
  {

    internal unsafe AcGeCurveBoundary* GetImpObj()
    {
      IntPtr unmanagedObject = this.UnmanagedObject;
      void* pointer = unmanagedObject.ToPointer();
      // The collector must not reclaim the wrapper between reading the handle and converting it,
      // so the wrapper is held reachable up to this point.
      GC.KeepAlive(this);
      return (AcGeCurveBoundary*)pointer;
    }

    internal static CurveBoundary Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new CurveBoundary(unmanagedPointer, autoDelete);
    }

    protected CurveBoundary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe bool IsDegenerate
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // The native bool is turned into 0 or 1 and then tested, so the getter returns true
        // exactly when the native query does.
        int result;
        if (AcGe.MgCurveBoundaryOps_isDegenerate(this.GetImpObj()))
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

    public unsafe int NumElements
    {
      get
      {
        int result = AcGe.MgCurveBoundaryOps_numElements(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    public CurveBoundaryData Contour
    {
      // The property is write-only. The CurveBoundaryData fields are unpacked into the arguments
      // of Set, so the contour cannot be read back through this property.
      set
      {
        bool orientation2d = value.orientation2d;
        this.Set(value.numElements, value.curve3ds, value.curve2ds, value.orientation3d, orientation2d);
      }
    }

    public unsafe bool IsOwnerOfCurves
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (AcGe.MgCurveBoundaryOps_isOwnerOfCurves(this.GetImpObj()))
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

    public unsafe void SetToOwnCurves()
    {
      AcGe.MgCurveBoundaryOps_setToOwnCurves(GetImpObj());
      GC.KeepAlive(this);
    }

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      // The native destructor runs before the storage is freed. Freeing first would leave the
      // destructor working on released memory. If the pointer is null, both steps are skipped and
      // nothing is released.
      AcGeCurveBoundary* impObj = this.GetImpObj();
      if (impObj != null)
      {
        AcGe.MgCurveBoundaryOps_CurveBoundary_Dtor(impObj);
        AcGe.delete((void*)impObj, 16uL);
      }
      GC.KeepAlive(this);
    }
  }
}
