/*
 * Wraps a native one-dimensional interval of doubles as a disposable managed object. Every member
 * reaches the native object through GetImpObj, which refuses a disposed wrapper, and passes it,
 * along with any other Interval's native object, to a Module1 routine. Members that produce
 * intervals allocate new Interval wrappers and let the native call fill them. When the native call
 * reports no result, they return null rather than an empty result. DeleteUnmanagedObject releases
 * the native memory.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{ 
  [Wrapper("AcGeInterval")]
  public sealed partial class Interval : DisposableWrapper
  {
    internal unsafe AcGeInterval* GetImpObj() {
        void* tmp = (void*)UnmanagedObject;
        // A null handle throws ObjectDisposedException here, so each member, and Cone.Height's
        // setter, fails before any native call is made.
        if (tmp == null)
        throw new ObjectDisposedException(nameof(Interval));
        GC.KeepAlive(this);
        return (AcGeInterval*)tmp; }
    internal Interval(IntPtr obj, bool autoDelete) : base(obj, autoDelete) { }
    /// <summary>
    /// Builds a fresh Interval on each read and lets Module1.zjj set it up, so callers never share
    /// one instance.
    /// </summary>
    public static unsafe Interval Unbounded { get { Interval res = new Interval(); Module1.zjj(res.GetImpObj()); return res; } }
    public unsafe double LowerBound { get { double rt = Module1.zji(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe double UpperBound { get { double rt = Module1.zjh(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe double Element { get { double rt = Module1.zjg(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe double Length { get { double rt = Module1.zje(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe double Tolerance { get { double rt = Module1.zjd(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe Interval GetMerge(Interval otherInterval)
    {
      Interval rt = new Interval();
      Module1.zjc(GetImpObj(), otherInterval.GetImpObj(), rt.GetImpObj());
      GC.KeepAlive(this);
      return rt;
    }
    public unsafe Interval [] Subtract(Interval otherInterval)
    {
      // Both result wrappers are created up front so their native objects can be passed to
      // Module1.zjb, whose return value says how many of them hold results.
      Interval [] tmparray = new Interval[2]; tmparray[0] = new Interval(); tmparray[1] = new Interval();
      int nbrIntervals = Module1.zjb(GetImpObj(), otherInterval.GetImpObj(), tmparray[0].GetImpObj(), tmparray[1].GetImpObj());
      switch (nbrIntervals)
      {
      // A count of 0 gives null, not an empty array, and a count of 1 gives a one-element array
      // holding only tmparray[0]. Any other count throws InvalidOperationException.
      case 0: GC.KeepAlive(this); return null;
      case 1: Interval[] dummy1 = new Interval [1]; dummy1[0] = tmparray[0]; GC.KeepAlive(this); return dummy1;
      case 2: Interval[] dummy= new Interval [2]; dummy[0] = tmparray[0]; dummy[1] = tmparray[1]; GC.KeepAlive(this); return dummy;
      default: throw new InvalidOperationException();
      }
    }
    public unsafe Interval IntersectWith(Interval otherInterval)
    {
      {
      Interval rt = new Interval();
      // When Module1.zja returns false, the intersection is reported as null and the allocated rt
      // is dropped.
      if (!Module1.zja(GetImpObj(), otherInterval.GetImpObj(),
        rt.GetImpObj())) { GC.KeepAlive(this); return null; }
      return rt;
      }
    }
    public unsafe bool IsBounded { get { bool rt = Module1.ziz(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe bool IsBoundedAbove { get { bool rt = Module1.ziy(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe bool IsBoundedBelow { get { bool rt = Module1.zix(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe bool IsUnbounded { get { bool rt = Module1.ziw(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe bool IsSingleton { get { bool rt = Module1.ziv(GetImpObj()); GC.KeepAlive(this); return rt; } }
    public unsafe bool IsDisjoint(Interval otherInterval) { bool rt = Module1.ziu(GetImpObj(), otherInterval.GetImpObj()); GC.KeepAlive(this); return rt; }
    public unsafe bool Contains(double value) { bool rt = Module1.zit(GetImpObj(), value); GC.KeepAlive(this); return rt; }
    /// <summary>
    /// Both Contains overloads go to Module1.zit and are told apart only by argument type; the same
    /// holds for the IsEqualAtUpper and IsEqualAtLower pairs.
    /// </summary>
    public unsafe bool Contains(Interval otherInterval) { bool rt = Module1.zit(GetImpObj(), otherInterval.GetImpObj()); GC.KeepAlive(this); return rt; }
    public unsafe bool IsContinuousAtUpper(Interval otherInterval) { bool rt = Module1.zis(GetImpObj(), otherInterval.GetImpObj()); GC.KeepAlive(this); return rt; }
    /// <summary>
    /// The overlap argument must be an existing, undisposed Interval, because its native object is
    /// handed to Module1.zir along with the other interval.
    /// </summary>
    public unsafe bool IsOverlapAtUpper(Interval otherInterval, Interval overlap) { bool rt = Module1.zir(GetImpObj(), otherInterval.GetImpObj(), overlap.GetImpObj()); GC.KeepAlive(this); return rt; }
    public unsafe bool IsEqualAtUpper(double value) { bool rt = Module1.ziq(GetImpObj(), value); GC.KeepAlive(this); return rt; }
    public unsafe bool IsEqualAtUpper(Interval otherInterval) { bool rt = Module1.ziq(GetImpObj(), otherInterval.GetImpObj()); GC.KeepAlive(this); return rt; }
    public unsafe bool IsEqualAtLower(double value) { bool rt = Module1.zip(GetImpObj(), value); GC.KeepAlive(this); return rt; }
    public unsafe bool IsEqualAtLower(Interval otherInterval) { bool rt = Module1.zip(GetImpObj(), otherInterval.GetImpObj()); GC.KeepAlive(this); return rt; }
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      // A null handle skips the native calls; otherwise Module1.zin runs on the object before
      // Module1.delete frees its memory, in that order.
      AcGeInterval* tmp = (AcGeInterval*)UnmanagedObject; if (tmp != null) { Module1.zin(tmp); Module1.delete(tmp, 16UL); }
      GC.KeepAlive(this);
    }   }
}
