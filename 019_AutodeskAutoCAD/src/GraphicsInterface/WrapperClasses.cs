/*
 * Wraps native texture, 2D geometry, transaction and table-style objects in managed classes. Each
 * class holds a pointer to an unmanaged object and sends its calls through that pointer. Each
 * wrapper's GetImpObj reinterprets the stored pointer as the native type of its own class. Most
 * calls end with GC.KeepAlive(this), so the wrapper, and the native object it may delete, cannot
 * be finalized while a raw pointer is still in use. Entity2d.Create and Curve2d.Create pick the
 * most specific managed subclass from the native object's type id. The transaction classes turn
 * nonzero native status codes into exceptions and keep each added object's AutoDelete flag in step
 * with who owns it. Overloads without a tolerance read Tolerance.Global on every call and forward
 * to the overload that takes one.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
namespace Autodesk.AutoCAD.GraphicsInterface
{
#pragma warning disable 1591
  [Wrapper("AcGiMarbleTexture")]
  public sealed partial class MarbleTexture : Autodesk.AutoCAD.GraphicsInterface.ProceduralTexture, System.ICloneable
  {
    /// <summary>
    /// Hides the base GetImpObj. The cast only reinterprets the pointer the base returns, so the
    /// result is valid only while the wrapped native object really is a marble texture.
    /// </summary>
    internal new unsafe AcGiMarbleTexture * GetImpObj()
    {
      return (AcGiMarbleTexture*)base.GetImpObj();
    }

    /// <summary>
    /// The explicit ICloneable form returns the same object as the typed Clone, so callers that go
    /// through the interface get a MarbleTexture too.
    /// </summary>
    object System.ICloneable.Clone()
    {
      return Clone();
    }
    protected internal MarbleTexture(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe MarbleTexture Clone()
    {
      // The new wrapper comes from the parameterless constructor. Its pointer is then passed first
      // to Module1.aaah, and this object's pointer second.
      MarbleTexture res = new MarbleTexture();
      AcGiMarbleTexture * pThis = GetImpObj();
      Module1.aaah(res.GetImpObj(), pThis);
      // Keeps this wrapper reachable until aaah has finished with pThis. Without it the GC could
      // finalize this object and free the native texture while the raw pointer is still being
      // read.
      GC.KeepAlive(this);
      return res;
    }
    public unsafe void Set(MarbleTexture value)
    {
      // The argument order matches Clone: this wrapper's pointer first, value's pointer second.
      // value is dereferenced through GetImpObj before the native call.
      AcGiMarbleTexture* pValue = value.GetImpObj();
      Module1.aaah(GetImpObj(), pValue);
      GC.KeepAlive(this);
    }
    public static bool operator == (MarbleTexture a, MarbleTexture b)
    {
      // ReferenceEquals is used instead of == so the operator does not call itself. Two nulls
      // compare equal; a null left side against a non-null right side compares unequal.
      if(object.ReferenceEquals(a, null))
        return object.ReferenceEquals(b, null);
      return a.Equals(b);
    }
    /// <summary>
    /// Defined as the negation of ==, so the two operators can never disagree.
    /// </summary>
    public static bool operator !=(MarbleTexture a, MarbleTexture b)
    {
      return !(a == b);
    }
    public sealed override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
  [Wrapper("AcGiGenericTexture")]
  public sealed partial class GenericTexture : Autodesk.AutoCAD.GraphicsInterface.ProceduralTexture, System.ICloneable
  {
    internal new unsafe AcGiGenericTexture * GetImpObj()
    {
      return (AcGiGenericTexture*)base.GetImpObj();
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }
    protected internal GenericTexture(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe GenericTexture Clone()
    {
      GenericTexture res = new GenericTexture();
      AcGiGenericTexture * pThis = GetImpObj();
      // Same shape as MarbleTexture.Clone, but with Module1.zzu: the new wrapper's pointer goes
      // first and this one second.
      Module1.zzu(res.GetImpObj(), pThis);
      GC.KeepAlive(this);
      return res;
    }
    public unsafe void Set(GenericTexture value)
    {
      // A null value raises ArgumentNullException before any pointer is read, so the native call
      // never receives a pointer taken from a null wrapper.
      if (null == value)
      {
        throw new System.ArgumentNullException();
      }
      AcGiGenericTexture* pValue = value.GetImpObj();
      Module1.zzu(GetImpObj(), pValue);
      GC.KeepAlive(this);
    }
    public static bool operator == (GenericTexture a, GenericTexture b)
    {
      if(object.ReferenceEquals(a, null))
        return object.ReferenceEquals(b, null);
      return a.Equals(b);
    }
    public static bool operator !=(GenericTexture a, GenericTexture b)
    {
      return !(a == b);
    }
    public sealed override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
#pragma warning restore 1591
}
namespace Autodesk.AutoCAD.Geometry
{
#pragma warning disable 1591
  [Wrapper("AcGeEntity2d")]
  public abstract partial class Entity2d : DisposableWrapper, System.ICloneable
  {
    internal new unsafe AcGeEntity2d * GetImpObj()
    {
      // Takes the pointer straight from UnmanagedObject. Derived wrappers such as Curve2d cast
      // this result again to their own native type.
      return (AcGeEntity2d*) (this.UnmanagedObject.ToPointer());
    }
    /// <summary>
    /// private protected, so only subclasses in this assembly can construct an Entity2d wrapper.
    /// </summary>
    private protected Entity2d(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Chooses the wrapper from the native object's type. Two family tests with Module1.zav come
    /// first (Curve2d, then Point2d), and each hands off to a further factory. After that, the id
    /// from Module1.zau is matched exactly against three construction types. autoDelete is passed
    /// along unchanged, so the caller's choice of owner holds at every level. Example: a circular
    /// arc passes the Curve2d test here, then Curve2d.Create matches CircularArc2d.
    /// </summary>
    public static unsafe Entity2d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      AcGeEntity2d* pEntity = (AcGeEntity2d*)(unmanagedPointer.ToPointer());
      if(Module1.zav(pEntity, AcGe.EntityId.Curve2d))
      {
        IntPtr pCurve_tmp = new IntPtr(pEntity);
        return Curve2d.Create(pCurve_tmp, autoDelete);
      }
      if(Module1.zav(pEntity, AcGe.EntityId.Point2d))
      {
        IntPtr pPoint_tmp = new IntPtr(pEntity);
        return PointEntity2d.Create(pPoint_tmp, autoDelete);
      }
      switch(Module1.zau(pEntity))
      {
      case AcGe.EntityId.ConstructionCurveIntersector2d:
      {
        IntPtr pIntersector_tmp = new IntPtr(pEntity);
        return CurveCurveIntersector2d.Create(pIntersector_tmp, autoDelete);
      }
      case AcGe.EntityId.ConstructionBoundBlock2d:
      {
        IntPtr pBlock_tmp = new IntPtr(pEntity);
        return BoundBlock2d.Create(pBlock_tmp, autoDelete);
      }
      case AcGe.EntityId.ClipBoundary2d:
      {
        IntPtr pBoundary_tmp = new IntPtr(pEntity);
        return ClipBoundary2d.Create(pBoundary_tmp, autoDelete);
      }
      default:
        // Any id not caught by the two family tests or the three cases ends here, and no wrapper
        // is returned.
        throw new InvalidOperationException();
      }
    }

    public virtual unsafe object Clone()
    {
      // The pointer from Module1.yym is wrapped with autoDelete true, so the returned clone owns
      // that native object and later frees it through DeleteUnmanagedObject. The result is typed
      // by Create, not by this wrapper's class.
      IntPtr res = new IntPtr(Module1.yym(GetImpObj()));
      Entity2d res2 = Entity2d.Create(res, true);
      GC.KeepAlive(this);
      return res2 ;
    }
    public bool IsEqualTo(Autodesk.AutoCAD.Geometry.Entity2d entity)
    {
      bool ret;
      // Tolerance.Global is read at call time, so a change to the global tolerance affects every
      // later call of this overload.
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsEqualTo(entity, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe void Mirror(Autodesk.AutoCAD.Geometry.Line2d line)
    {
      AcGeEntity2d * pThis = GetImpObj();
      // line's native pointer is taken before the call, so line must not be null.
      AcGeLine2d* pLine = line.GetImpObj();
      Module1.zgd(pThis, pLine);
      GC.KeepAlive(this);
    }
    public bool IsOn(Autodesk.AutoCAD.Geometry.Point2d point)
    {
      bool res;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      res = IsOn(point, tol);
      GC.KeepAlive(this);
      return res;
    }
    protected override unsafe void DeleteUnmanagedObject()
    {
      AcGeEntity2d* pThis = GetImpObj();
      // A null pointer skips both native calls. Module1.yrf gets the pointer before Module1.delete
      // releases it; reversing the order would hand yrf a freed pointer.
      if(pThis != null)
      {
        Module1.yrf(pThis);
        Module1.delete(pThis, 16);
      }
      GC.KeepAlive(this);
    }
  }
  [Wrapper("AcGeCurve2d")]
  public abstract partial class Curve2d : Entity2d
  {
    internal new unsafe AcGeCurve2d * GetImpObj()
    {
      // Narrows the Entity2d pointer to the curve type. This is valid only for objects that
      // Curve2d.Create or a subclass constructor wrapped.
      return (AcGeCurve2d*)base.GetImpObj();
    }
    private protected Curve2d(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Same layout as Entity2d.Create, one level down: family tests for LinearEntity2d and
    /// SplineEntity2d, then an exact match on five curve ids. Example: an elliptical arc fails both
    /// family tests, zau yields EllipticalArc2d, and EllipticalArc2d.Create builds the wrapper.
    /// </summary>
    public static unsafe Curve2d Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      AcGeCurve2d* pCurve = (AcGeCurve2d*)(unmanagedPointer.ToPointer());
      // The casts to AcGeEntity2d* are needed because zav and zau take the base entity pointer.
      if(Module1.zav((AcGeEntity2d*)pCurve, AcGe.EntityId.LinearEntity2d))
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return LinearEntity2d.Create(pCurve2d_tmp, autoDelete);
      }
      if(Module1.zav((AcGeEntity2d*)pCurve, AcGe.EntityId.SplineEntity2d))
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return SplineEntity2d.Create(pCurve2d_tmp, autoDelete);
      }
      switch(Module1.zau((AcGeEntity2d*)pCurve))
      {
      case AcGe.EntityId.CircularArc2d:
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return CircularArc2d.Create(pCurve2d_tmp, autoDelete);
      }
      case AcGe.EntityId.EllipticalArc2d:
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return EllipticalArc2d.Create(pCurve2d_tmp, autoDelete);
      }
      case AcGe.EntityId.CompositeCurve2d:
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return CompositeCurve2d.Create(pCurve2d_tmp, autoDelete);
      }
      case AcGe.EntityId.ExternalCurve2d:
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return ExternalCurve2d.Create(pCurve2d_tmp, autoDelete);
      }
      case AcGe.EntityId.OffsetCurve2d:
      {
        IntPtr pCurve2d_tmp = new IntPtr(pCurve);
        return OffsetCurve2d.Create(pCurve2d_tmp, autoDelete);
      }
      default:
        throw new InvalidOperationException();
      }
    }
    /// <summary>
    /// Wraps without ownership (autoDelete false), so the returned wrapper never deletes the native
    /// curve it was given.
    /// </summary>
    internal static unsafe Curve2d Create(AcGeCurve2d * unmanagedPointer)
    {
      IntPtr o = new IntPtr(unmanagedPointer);
      return Create(o, false);
    }

    public unsafe Autodesk.AutoCAD.Geometry.Interval GetInterval()
    {
      // The managed Interval is created first, and its native pointer is passed to Module1.zat
      // together with this curve. That same Interval object is then returned.
      Autodesk.AutoCAD.Geometry.Interval value= new Autodesk.AutoCAD.Geometry.Interval();
      AcGeCurve2d * pThis = GetImpObj();
      AcGeInterval* pValue = value.GetImpObj();
      Module1.zat(pThis, pValue);
      GC.KeepAlive(this);
      return value;
    }
    public unsafe void SetInterval(Autodesk.AutoCAD.Geometry.Interval value)
    {
      // The bool from Module1.zar goes through Interop.CheckBool instead of being returned, so
      // callers get no success flag from this method.
      Autodesk.AutoCAD.Runtime.Interop.CheckBool(Module1.zar(GetImpObj(), value.GetImpObj()));
      GC.KeepAlive(this);
    }
    public unsafe Curve2d GetReverseParameterCurve()
    {
      // Unlike Entity2d.Clone, the native curve from Module1.zas is wrapped with autoDelete false,
      // so this wrapper does not delete it.
      IntPtr res = new IntPtr(Module1.zas(GetImpObj()));
      Curve2d res2 = Curve2d.Create(res, false);
      GC.KeepAlive(this);
      return res2 ;
    }
    public double GetDistanceTo(Autodesk.AutoCAD.Geometry.Curve2d curve)
    {
      double ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = GetDistanceTo(curve, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public double GetDistanceTo(Autodesk.AutoCAD.Geometry.Point2d point)
    {
      double ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = GetDistanceTo(point, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public Autodesk.AutoCAD.Geometry.PointOnCurve2d[] GetClosestPointTo(Autodesk.AutoCAD.Geometry.Curve2d curve)
    {
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      Autodesk.AutoCAD.Geometry.PointOnCurve2d[] ret;
      ret = GetClosestPointTo(curve, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public Autodesk.AutoCAD.Geometry.PointOnCurve2d GetClosestPointTo(Autodesk.AutoCAD.Geometry.Point2d point)
    {
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      Autodesk.AutoCAD.Geometry.PointOnCurve2d ret;
      ret = GetClosestPointTo(point, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public Autodesk.AutoCAD.Geometry.PointOnCurve2d GetNormalPoint(Autodesk.AutoCAD.Geometry.Point2d point)
    {
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      Autodesk.AutoCAD.Geometry.PointOnCurve2d ret;
      ret = GetNormalPoint(point, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public bool IsOn(double parameter)
    {
      bool ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsOn(parameter, tol);
      GC.KeepAlive(this);
      return ret;
    }
    /// <summary>
    /// value is not set here; it passes straight through to the tolerance overload, which assigns
    /// it.
    /// </summary>
    public bool IsOn(Autodesk.AutoCAD.Geometry.Point2d point, out double value)
    {
      bool ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsOn(point, out value, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public bool IsOn(Autodesk.AutoCAD.Geometry.Point2d point)
    {
      bool ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsOn(point, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public double GetParameterOf(Autodesk.AutoCAD.Geometry.Point2d point)
    {
      double res;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      res = GetParameterOf(point, tol);
      GC.KeepAlive(this);
      return res;
    }
    public Autodesk.AutoCAD.Geometry.Curve2d[] GetTrimmedOffset(double distance, Autodesk.AutoCAD.Geometry.OffsetCurveExtensionType extensionType)
    {
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      Autodesk.AutoCAD.Geometry.Curve2d[] ret;
      ret = GetTrimmedOffset(distance, extensionType, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public bool IsClosed()
    {
      bool ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsClosed(tol);
      GC.KeepAlive(this);
      return ret;
    }
    public bool IsLinear(out Autodesk.AutoCAD.Geometry.Line2d line)
    {
      bool ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsLinear(out line, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public double GetLength(double fromParameter, double toParameter)
    {
      double ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = GetLength(fromParameter, toParameter, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe double GetLength(double fromParameter, double toParameter, Autodesk.AutoCAD.Geometry.Tolerance tolerance)
    {
      AcGeCurve2d * pThis = GetImpObj();
      // Only tolerance.EqualPoint reaches the native call. Example: a tolerance with EqualPoint
      // 1e-10 sends 1e-10 to Module1.zah, whatever its vector tolerance is.
      double ret= Module1.zah(pThis, fromParameter, toParameter, tolerance.EqualPoint);
      GC.KeepAlive(this);
      return ret;
    }
    public double GetParameterAtLength(double datumParameter, double length, bool parameterDirection)
    {
      double ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = GetParameterAtLength(datumParameter, length, parameterDirection, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe double GetParameterAtLength(double datumParameter, double length, bool parameterDirection, Autodesk.AutoCAD.Geometry.Tolerance tolerance)
    {
      AcGeCurve2d * pThis = GetImpObj();
      // parameterDirection is passed unchanged, and as in GetLength only the point tolerance is
      // forwarded.
      double ret= Module1.zag(pThis, datumParameter, length, parameterDirection, tolerance.EqualPoint);
      GC.KeepAlive(this);
      return ret;
    }
    public double GetArea(double startParameter, double endParameter)
    {
      double ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = GetArea(startParameter, endParameter, tol);
      GC.KeepAlive(this);
      return ret;
    }
    public bool IsDegenerate(out Autodesk.AutoCAD.Geometry.Entity2d result)
    {
      bool ret;
      Autodesk.AutoCAD.Geometry.Tolerance tol = Autodesk.AutoCAD.Geometry.Tolerance.Global;
      ret = IsDegenerate(out result, tol);
      GC.KeepAlive(this);
      return ret;
    }
  }
#pragma warning restore 1591
}
namespace Autodesk.AutoCAD.DatabaseServices
{
#pragma warning disable 1591
  [Wrapper("AcTransaction")]
  public partial class Transaction : Autodesk.AutoCAD.Runtime.RXObject
  {
    internal new unsafe AcTransaction * GetImpObj()
    {
      return (AcTransaction*)base.GetImpObj();
    }
    protected internal Transaction(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    /// <summary>
    /// Ends the transaction and keeps what it changed; an enclosing transaction can still undo it.
    /// </summary>
    public virtual unsafe void Commit()
    {
      // The bool given to TransactionEnd is the only difference between Commit and Abort. A status
      // of 0 means success; any other value is raised as an exception.
      int status = NativeMethods.TransactionEnd(GetImpObj(), true);
      if (status != 0)
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(status);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Ends the transaction and undoes what it changed: objects opened for write get back their
    /// state and objects it added leave the database.
    /// </summary>
    public virtual unsafe void Abort()
    {
      int status = NativeMethods.TransactionEnd(GetImpObj(), false);
      if (status != 0)
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(status);
      GC.KeepAlive(this);
    }
    /// <summary>Raises eNotTopTransaction unless this is the innermost open transaction.</summary>
    protected internal unsafe void CheckTopTransaction()
    {
      // This check has no GC.KeepAlive of its own. The GetObject overloads that call it keep the
      // wrapper alive until their native calls finish.
      if (!NativeMethods.TransactionIsTop(GetImpObj()))
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotTopTransaction);
    }
    /// <summary>A transaction disposed before Commit is aborted.</summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      // The transaction is ended only while it is still active, so one that was already committed
      // or aborted is not ended a second time. The status of this call is not checked, so disposal
      // raises nothing from it. The base class then releases the native object.
      if (NativeMethods.TransactionIsActive(GetImpObj()))
        NativeMethods.TransactionEnd(GetImpObj(), false);
      base.DeleteUnmanagedObject();
    }

    public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
    {
      // The top-transaction check runs before anything is opened. Opening through an outer
      // transaction while a nested one is open raises eNotTopTransaction.
      CheckTopTransaction();
      // The object is opened through the pointer from Module1.aflb, the same pointer the
      // TransactionManager property wraps as a manager, not through this transaction's pointer.
      DBObject res = Autodesk.AutoCAD.DatabaseServices.TransactionManager.GetObjectInternal(
        Module1.aflb(
          (AcDbImpTransaction*)GetImpObj()),
          id,
          mode,
          openErased,
          forceOpenOnLockedLayer);
      GC.KeepAlive(this);
      return res;
    }
    public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
    {
      // Same as the four-argument form; the omitted flags are passed as false.
      CheckTopTransaction();
      DBObject res =  Autodesk.AutoCAD.DatabaseServices.TransactionManager.GetObjectInternal(
        Module1.aflb(
          (AcDbImpTransaction*)GetImpObj()),
          id,
          mode,
          openErased,
          false);
      GC.KeepAlive(this);
      return res;
    }
    public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode)
    {
      CheckTopTransaction();
      DBObject res =  Autodesk.AutoCAD.DatabaseServices.TransactionManager.GetObjectInternal(
        Module1.aflb(
          (AcDbImpTransaction*)GetImpObj()),
          id,
          mode,
          false,
          false);
      GC.KeepAlive(this);
      return res;
    }
    public virtual unsafe Autodesk.AutoCAD.DatabaseServices.TransactionManager TransactionManager
    {
      get
      {
        // Each read builds a new wrapper with autoDelete false, so disposing it never deletes the
        // manager.
        IntPtr tmp = new IntPtr(Module1.aflb(
          (AcDbImpTransaction*)GetImpObj()));
        TransactionManager ret = (Autodesk.AutoCAD.DatabaseServices.TransactionManager)RXObject.Create(tmp, false);
        GC.KeepAlive(this);
        return ret;
      }
    }
    public virtual void AddNewlyCreatedDBObject(DBObject obj, bool add)
    {
      // The object is added through the manager wrapper, so it follows the manager's rules,
      // including the AutoDelete update described there.
      TransactionManager.AddNewlyCreatedDBObject(obj, add);
      GC.KeepAlive(this);
    }
  }
  [Wrapper("AcTransaction")]
  public partial class OpenCloseTransaction : Autodesk.AutoCAD.DatabaseServices.Transaction
  {
    internal new unsafe AcMgOpenCloseTransaction * GetImpObj()
    {
      // Reads UnmanagedObject directly, because the native type differs from the AcTransaction
      // that Transaction.GetImpObj returns.
      return (AcMgOpenCloseTransaction*) (this.UnmanagedObject.ToPointer());
    }
    /// <summary>
    /// The native object is created here and owned by this wrapper (autoDelete true).
    /// </summary>
    public OpenCloseTransaction() : base(NativeMethods.OpenCloseTransactionNew(), true)
    {
    }
    public override unsafe DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
    {
      // There is no top-transaction check. This transaction's own pointer is passed to
      // GetObjectInternal, and the call leaves forceOpenOnLockedLayer at its default of false.
      DBObject res = Autodesk.AutoCAD.DatabaseServices.TransactionManager.GetObjectInternal((AcTransaction*)GetImpObj(), id, mode, openErased);
      GC.KeepAlive(this);
      return res;
    }

    public override DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
    {
      // Both shorter overloads route to the four-argument override with false for each omitted
      // flag.
      return this.GetObject(id, mode, openErased, false);
    }
    public override DBObject GetObject(ObjectId id, OpenMode mode)
    {
      return this.GetObject(id, mode, false, false);
    }
    public override unsafe void Commit()
    {
      // Commit and Abort differ only in the bool given to Module1.afld. No status is read here,
      // unlike Transaction.Commit and Transaction.Abort.
      Module1.afld(GetImpObj(), true);
      GC.KeepAlive(this);
    }
    public override unsafe void Abort()
    {
      Module1.afld(GetImpObj(), false);
      GC.KeepAlive(this);
    }
    public override Autodesk.AutoCAD.DatabaseServices.TransactionManager TransactionManager
    {
      get
      {
        // Reading this property always raises eNotApplicable. Code that needs a transaction
        // manager must get it from elsewhere.
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotApplicable);
        return null;
      }
    }
    public override unsafe void AddNewlyCreatedDBObject(DBObject obj, bool add)
    {
      // The object goes to Module1.aflc with this transaction's pointer, not through a manager.
      // With add true, AutoDelete becomes false, so the wrapper will not free an object the
      // database now holds. With add false, the wrapper keeps deleting it.
      Module1.aflc(GetImpObj(), obj.GetImpObj(), add);
      obj.AutoDelete = !add;
      GC.KeepAlive(this);
    }
  }
  [Wrapper("AcDbTransactionManager")]
  public partial class TransactionManager : Autodesk.AutoCAD.Runtime.RXObject
  {
    internal new unsafe AcDbTransactionManager * GetImpObj()
    {
      return (AcDbTransactionManager*)base.GetImpObj();
    }
    protected internal TransactionManager(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Each call returns a new transaction, and nothing in this method records it in this manager.
    /// </summary>
    /// <summary>Starts a transaction nested in the current one, which becomes the top transaction.</summary>
    public virtual unsafe Autodesk.AutoCAD.DatabaseServices.Transaction StartTransaction()
    {
      // The transaction wrapper is created with autoDelete true. Disposing it runs
      // Transaction.DeleteUnmanagedObject, which aborts the transaction if it is still active.
      var tr = (Autodesk.AutoCAD.DatabaseServices.Transaction)RXObject.Create(NativeMethods.TransactionManagerStart(GetImpObj()), true);
      GC.KeepAlive(this);
      return tr;
    }
    /// <summary>The innermost open transaction, or null.</summary>
    public virtual unsafe Autodesk.AutoCAD.DatabaseServices.Transaction TopTransaction
    {
      get
      {
        IntPtr top = NativeMethods.TransactionManagerTop(GetImpObj());
        GC.KeepAlive(this);
        // A zero pointer means no transaction is open and gives null. Otherwise each read returns
        // a new wrapper with autoDelete false, so it never ends or frees the transaction.
        return top == IntPtr.Zero ? null : (Autodesk.AutoCAD.DatabaseServices.Transaction)RXObject.Create(top, false);
      }
    }
    public virtual unsafe int NumberOfActiveTransactions
    {
      get
      {
        int count = NativeMethods.TransactionManagerCount(GetImpObj());
        GC.KeepAlive(this);
        return count;
      }
    }
    /// <summary>
    /// An object made by the caller joins the top transaction: Abort takes it out of the database
    /// again. With add false it stays the caller's.
    /// </summary>
    public virtual unsafe void AddNewlyCreatedDBObject(DBObject obj, bool add)
    {
      // The status is checked before AutoDelete changes, so a failed add leaves the object's
      // AutoDelete flag as it was. Example: a successful add with add true sets AutoDelete to
      // false.
      int status = NativeMethods.TransactionManagerAddNewlyCreated(GetImpObj(), obj.GetImpObj(), add);
      if (status != 0)
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(status);
      obj.AutoDelete = !add;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Opens an object through the top transaction of a manager (or through an open-close
    /// transaction): eNullObjectId, eWasErased (unless openErased) and eNoActiveTransactions
    /// are raised.
    /// </summary>
    internal static unsafe DBObject GetObjectInternal(void* transactionOrManager, ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer = false)
    {
      IntPtr obj;
      // id.OldIdPtr is what identifies the object to the native call, and the native object comes
      // back through the out parameter.
      int status = NativeMethods.TransactionGetObject(transactionOrManager, id.OldIdPtr, mode, openErased, out obj);
      if (status != 0)
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(status);
      // Wrapped with autoDelete false, so disposing the returned DBObject wrapper does not delete
      // the native object.
      return (DBObject)RXObject.Create(obj, false);
    }
    public virtual Autodesk.AutoCAD.DatabaseServices.OpenCloseTransaction StartOpenCloseTransaction()
    {
      // No manager pointer is passed, so each call gives a new, independent open-close transaction
      // that this manager does not record.
      return new OpenCloseTransaction();
    }
    public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
    {
      // The manager's own pointer is passed, so the object is opened through its top transaction,
      // and nothing checks in managed code that a transaction is open.
      DBObject res = GetObjectInternal(GetImpObj(), id, mode, openErased, forceOpenOnLockedLayer);
      GC.KeepAlive(this);
      return res;
    }
    public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
    {
      DBObject res =  GetObjectInternal(GetImpObj(), id, mode, openErased, false);
      GC.KeepAlive(this);
      return res;
    }
    public virtual unsafe DBObject GetObject(ObjectId id, OpenMode mode)
    {
      DBObject res =  GetObjectInternal(GetImpObj(), id, mode, false, false);
      GC.KeepAlive(this);
      return res;
    }
  }
  [Wrapper("AcDbTableStyle")]
  public partial class TableStyle : Autodesk.AutoCAD.DatabaseServices.DBObject
  {
    internal new unsafe AcDbTableStyle * GetImpObj()
    {
      return (AcDbTableStyle*)base.GetImpObj();
    }
    protected internal TableStyle(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    [UnitType(UnitType.Distance)]
    public virtual unsafe double HorizontalCellMargin
    {
      get
      {
        // Getters return the native value with no status check. Each setter below raises an
        // exception on any nonzero status and leaves the value unchanged in managed code.
        double ret= Module1.afbj(GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }

      set
      {
        int ret = Module1.afbi(GetImpObj(), value);
        if (ret != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(ret);
        GC.KeepAlive(this);
      }
    }
    [UnitType(UnitType.Distance)]
    public virtual unsafe double VerticalCellMargin
    {
      get
      {
        double ret= Module1.afbh(GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }

      set
      {
        int ret = Module1.afbg(GetImpObj(), value);
        if (ret != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(ret);
        GC.KeepAlive(this);
      }
    }
    public virtual unsafe bool IsTitleSuppressed
    {
      get
      {
        bool ret = Module1.afbf(GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
      set
      {
        int ret = Module1.afbe(GetImpObj(), value);
        if (ret != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(ret);
        GC.KeepAlive(this);
      }
    }
    public virtual unsafe bool IsHeaderSuppressed
    {
      get
      {
        bool ret = Module1.afbd(GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
      set
      {
        int ret = Module1.afbc(GetImpObj(), value);
        if (ret != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(ret);
        GC.KeepAlive(this);
      }
    }
    public virtual unsafe bool IsBackgroundColorNone(Autodesk.AutoCAD.DatabaseServices.RowType rowType)
    {
      // Takes a single RowType, converted directly to the native enum.
      bool ret = Module1.afay(GetImpObj(), (AcDb.RowType)rowType);
      GC.KeepAlive(this);
      return ret;
    }
    public virtual unsafe void SetBackgroundColorNone(bool value, int rowTypes)
    {
      // rowTypes is an int passed through unchanged, while SetDataType accepts a RowType and
      // converts it to int.
      int ret = Module1.afax(GetImpObj(), value, rowTypes);
      if (ret != 0)
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(ret);
      GC.KeepAlive(this);
    }
    public virtual unsafe void SetDataType(Autodesk.AutoCAD.DatabaseServices.DataType nDataType, Autodesk.AutoCAD.DatabaseServices.UnitType nUnitType, Autodesk.AutoCAD.DatabaseServices.RowType rowTypes)
    {
      // All three enums are cast value for value to their native counterparts, so the managed and
      // native values must match.
      int ret = Module1.afav(GetImpObj(), (AcValue.DataType)nDataType, (AcValue.UnitType)nUnitType, (int)rowTypes);
      if(ret != 0)
        Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(ret);
      GC.KeepAlive(this);
    }
    public virtual unsafe string Format(Autodesk.AutoCAD.DatabaseServices.RowType rowType)
    {
      // new string(char*) copies characters up to the first null character into a managed string.
      // Only that copy is returned.
      string res = new string(Module1.afau(GetImpObj(), (AcDb.RowType)rowType));
      GC.KeepAlive(this);
      return res;
    }
  }
#pragma warning restore 1591
}
