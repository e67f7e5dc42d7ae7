/*
 * Wraps a pointer to a native 3D geometry entity. Create picks the managed wrapper class from the
 * native object's kind, and Clone reuses it to wrap a native copy. Each native call is followed by
 * GC.KeepAlive(this), which keeps the wrapper reachable until the call has returned. When the
 * wrapper owns its native object, DeleteUnmanagedObject runs the native destructor and then frees
 * the memory.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeEntity3d")]
  public abstract partial class Entity3d : DisposableWrapper, System.ICloneable
  {
    #region Methods

    /// <summary>
    /// Turns the stored UnmanagedObject handle into a typed native pointer; the pointer is only
    /// usable while this wrapper still holds the native object.
    /// </summary>
    unsafe internal AcGeEntity3d* GetImpObj()
    { 
      var ptr = UnmanagedObject;
      var retval = (AcGeEntity3d*)ptr.ToPointer();
      GC.KeepAlive(this);
      return retval;
    }

    #endregion

    #region Constructors

    private protected Entity3d(System.IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    { 
    }

    #endregion

    #region Methods

    public static unsafe Entity3d Create(System.IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      var ptr = (AcGeEntity3d*)unmanagedPointer.ToPointer();
      // Curves, point entities and surfaces are matched with isKindOf, so derived native kinds
      // also match and are passed on to that family's own Create for finer dispatch.
      if (ptr->isKindOf(AcGe.EntityId.kCurve3d))
      {
        var curve = new System.IntPtr(ptr);
        return global::Autodesk.AutoCAD.Geometry.Curve3d.Create(curve, autoDelete);
      }
      else if (ptr->isKindOf(AcGe.EntityId.kPointEnt3d))
      {
        var point = new System.IntPtr(ptr);
        return global::Autodesk.AutoCAD.Geometry.PointEntity3d.Create(point, autoDelete);
      }
      else if (ptr->isKindOf(AcGe.EntityId.kSurface))
      {
        var surface = new System.IntPtr(ptr);
        return global::Autodesk.AutoCAD.Geometry.Surface.Create(surface, autoDelete);
      }
      else
      {
        System.IntPtr boundBlock;

        // Whatever remains is matched on its exact type: axis-aligned and oriented bound blocks
        // both become BoundBlock3d, and any other type throws InvalidOperationException.
        switch (ptr->type())
        {
          case AcGe.EntityId.kBoundBlock3d:
            boundBlock = new System.IntPtr(ptr);
            return new global::Autodesk.AutoCAD.Geometry.BoundBlock3d(boundBlock, autoDelete);
          case AcGe.EntityId.kOrientedBoundBlock3d:
            boundBlock = new System.IntPtr(ptr);
            return new global::Autodesk.AutoCAD.Geometry.BoundBlock3d(boundBlock, autoDelete);
          default:
            throw new System.InvalidOperationException();
        }
      }
    }

    public virtual unsafe object Clone()
    {
      // copy() allocates a separate native object, and passing autoDelete true makes the returned
      // clone responsible for deleting it.
      var result = new System.IntPtr(GetImpObj()->copy());
      global::Autodesk.AutoCAD.Geometry.Entity3d o = Create(result, true);
      GC.KeepAlive(this);
      return o;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEqualTo(global::Autodesk.AutoCAD.Geometry.Entity3d entity)
    {
      // Uses the Tolerance.Global overload, so the result depends on the current global tolerance.
      var __result = IsEqualTo(entity, global::Autodesk.AutoCAD.Geometry.Tolerance.Global);
      GC.KeepAlive(this);
      return __result;
    }

    public unsafe void Mirror(global::Autodesk.AutoCAD.Geometry.Plane plane)
    {
      var _plane = plane.GetImpObj();
      GetImpObj()->mirror(_plane);
      GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsOn(global::Autodesk.AutoCAD.Geometry.Point3d point)
    {
      var __result = IsOn(point, global::Autodesk.AutoCAD.Geometry.Tolerance.Global);
      GC.KeepAlive(this);
      return __result;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      var delThis = GetImpObj();
      // A wrapper with no native pointer skips the destructor and free.
      if (delThis != null)
      {
        // The destructor runs before the memory is released.
        delThis->Destruct();
        global::Autodesk.AutoCAD.Geometry.Entity3d.delete((void*)delThis, 16ul);
      }
      GC.KeepAlive(this);
    }

    #endregion
  }
}
