/*
 * Bridges native AutoCAD objects and managed wrappers through static helpers in the partial
 * Module1 class. Much of the code manages GCHandle slots for several managed types. An Alloc
 * method stores a new handle with a null target in the slot's first eight bytes, and a Set method
 * later points that handle at a managed overrule or collection. Get methods read the target back,
 * and a Free method releases the handle and zeroes the slot, so the expected order is Alloc, Set,
 * Get, Free. Other helpers raise managed database events, forward native grip callbacks to
 * GripData objects, copy pointer arrays with size checks, and pass native overrule, tree and
 * holder pointers on to other routines.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

internal partial class Module1{

    /// <summary>
    /// CheckedMemCopy and CheckedMemCopyParameters call this only after their size and null checks
    /// have passed.
    /// </summary>
    [DllImport("accoreMd.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Returns a pointer to the calling thread's errno, which the checked copy routines write
    /// before reporting an invalid parameter.
    /// </summary>
    [DllImport("stdlib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int* _errno();

    /// <summary>
    /// Called by the checked copy routines on every failed check, right after errno has been
    /// written.
    /// </summary>
    [DllImport("stdlib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Takes the base AcRxOverrule pointer, so each Release...Overrule method casts its own
    /// overrule pointer to this type before calling it.
    /// </summary>
    [DllImport("accore", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void ysn(AcRxOverrule* p0);

    /// <summary>
    /// Forwards a native begin-deep-clone notification to the handler stored in
    /// CMgdDatabaseEventImpl. When no handler is stored, it returns before creating any wrapper, so
    /// an unobserved event allocates no managed objects.
    /// </summary>
    internal static unsafe void RaiseBeginDeepCloning(AcDbDatabase* pTo, AcDbIdMapping* pIdMap) {
      if (CMgdDatabaseEventImpl.m_pBeginDeepCloningEvent == null)
        return;
      // The handler receives the native id map wrapped in an IdMapping, which IdMappingEventArgs
      // then carries.
      IdMapping nativeValue = new IdMapping(new IntPtr((void*) pIdMap), false);
      IdMappingEventArgs e = new IdMappingEventArgs(nativeValue);
      // The sender is a Database wrapper over the destination database pTo, obtained through
      // RXObject.Create. If the cast fails, it throws InvalidCastException before any handler
      // runs.
      Database managedObject = (Database) RXObject.Create(new IntPtr((void*) pTo), false);
      // Delegate invocation is synchronous, so an exception thrown by a handler propagates back to
      // the caller of this method.
      CMgdDatabaseEventImpl.m_pBeginDeepCloningEvent(managedObject, e);
    }

    /// <summary>
    /// Follows the same pattern as RaiseBeginDeepCloning: it checks the static handler for null,
    /// wraps the native database, and invokes the handler with EventArgs.Empty because this event
    /// carries no data.
    /// </summary>
    internal static unsafe void RaiseDatabaseConstructed(AcDbDatabase* database) {
      if (CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent == null)
        return;
      EventArgs empty = EventArgs.Empty;
      Database managedObject = (Database) RXObject.Create(new IntPtr((void*) database), false);
      CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent((object) managedObject, empty);
    }

    /// <summary>
    /// Passes the tree and the caller-provided result buffer to vob, then returns that same buffer
    /// so the caller can use it in one expression.
    /// </summary>
    internal static unsafe std.aqi* TreeConstruct(std.aqg* tree, std.aqi* result, std.aqh* _Val)
    {
      vob((std.aql*) tree, result, _Val);
      return result;
    }

    internal static unsafe std.aqj* TreeNodeValue(std.aqf* node)
    {
      // Reads the node pointer held in the first eight bytes of node and returns the address 32
      // bytes past it. For example, a stored pointer of 0x1000 gives 0x1020.
      return (std.aqj*) (*(long*) node + 32L);
    }

    /// <summary>
    /// Two iterators are equal when their first eight bytes, the node pointers, match; nothing past
    /// the pointer is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreeIteratorEquals(std.aqk* left, std.aqk* _Right)
    {
      return *(long*) left == *(long*) _Right;
    }

    /// <summary>
    /// Stores the node pointer that voc returns for the key into the first eight bytes of result,
    /// then returns result.
    /// </summary>
    internal static unsafe std.aqf* TreeFind(std.aql* tree, std.aqf* result, AcDbDatabase** _Keyval)
    {
      *(long*) result = (long) voc(tree, _Keyval);
      return result;
    }

    /// <summary>
    /// Copies only the eight-byte node pointer from source to result.
    /// </summary>
    internal static unsafe std.aqf* TreeIteratorCopy(std.aql* source, std.aqf* result)
    {
      *(long*) result = *(long*) source;
      return result;
    }

    /// <summary>
    /// Turns the pointer-sized value in the slot back into a GCHandle and casts its target. A
    /// zeroed slot makes the conversion throw InvalidOperationException, and a null target yields
    /// null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CMgdDatabaseEventImpl GetDatabaseEventImpl(yy* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      return (CMgdDatabaseEventImpl) gcHandle.Target;
    }

    /// <summary>
    /// Uses the same conversion and cast as GetDatabaseEventImpl, so both methods return the same
    /// object for the same slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CMgdDatabaseEventImpl GetDatabaseEventImplTarget(yy* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      return (CMgdDatabaseEventImpl) gcHandle.Target;
    }

    /// <summary>
    /// Releases the GCHandle stored in the slot and then writes zero. A later Get, or a second Free
    /// on this slot, therefore fails in the IntPtr-to-GCHandle conversion rather than using a
    /// released handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDatabaseEventImplHandle(yy* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Replaces the first eight bytes of tree with the pointer that vom returns for the same
    /// address.
    /// </summary>
    internal static unsafe void TreeResetHead(std.aql* tree)
    {
      *(long*) tree = (long) vom((std.aqq*) tree);
    }

    /// <summary>
    /// Copies the eight-byte pointer value at source into _Obj; AssignConstNodePointer does the
    /// same.
    /// </summary>
    internal static unsafe void AssignNodePointer(std.aqm** _Obj, std.aqm** source)
    {
      *(long*) _Obj = *(long*) source;
    }

    internal static unsafe void DeallocateTreeNode(std.aqq* _Al, std.aqm* _Ptr)
    {
      ohj((void*) _Ptr, 48UL);
    }

    internal static unsafe void AssignConstNodePointer(std.aqm** _Obj, std.aqm** source)
    {
      *(long*) _Obj = *(long*) source;
    }

    /// <summary>
    /// Returns a fixed constant whatever tree is passed; the tree is never read.
    /// </summary>
    internal static unsafe ulong TreeMaxSize(std.aql* tree)
    {
      return 384307168202282325UL;
    }

    /// <summary>
    /// Does nothing when the holder's first eight bytes are zero; otherwise it hands the same
    /// address, cast to aqw*, to vpp. ResetPointerHolderInner applies the same zero test directly
    /// to an aqw*.
    /// </summary>
    internal static unsafe void ResetPointerHolder(aqv* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vpp((aqw*) holder);
    }

    internal static unsafe void ResetPointerHolderInner(aqw* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vpp(holder);
    }

    /// <summary>
    /// Uses the same zero test as ResetPointerHolder, forwarding a non-zero holder to vpr.
    /// </summary>
    internal static unsafe void ResetArrayHolder(aqx* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vpr((aqy*) holder);
    }

    internal static unsafe void ResetArrayHolderInner(aqy* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vpr(holder);
    }

    /// <summary>
    /// Forwards the managed dimension style overrule, cast to acm*, to vpx.
    /// </summary>
    internal static unsafe void DestroyManagedDimensionStyleOverrule(AcMgDimensionStyleOverrule* overrule)
    {
      vpx((acm*) overrule);
    }

    /// <summary>
    /// Casts to the common AcRxOverrule base pointer before calling ysn; the other
    /// Release...Overrule methods repeat this one-line pattern.
    /// </summary>
    internal static unsafe void ReleaseDimensionStyleOverrule(AcDbDimensionStyleOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    /// <summary>
    /// Points the already allocated GCHandle in the slot at t and returns the slot so the call can
    /// be chained. The slot must hold a live handle from AllocDimensionStyleOverruleHandle, because
    /// a zero value throws on conversion.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acl* SetDimensionStyleOverruleTarget(
      acl* handle,
      DimensionStyleOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDimensionStyleOverruleHandle(acl* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates a GCHandle whose target is null and stores its pointer-sized value in the slot's
    /// first eight bytes. The target stays null until SetDimensionStyleOverruleTarget assigns it.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acl* AllocDimensionStyleOverruleHandle(acl* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    /// <summary>
    /// Assigns a DwgFiler as the target in the same way as the overrule setters; the slot must
    /// already hold a live handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe adx* SetDwgFilerTarget(
      adx* handle,
      DwgFiler t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    /// <summary>
    /// Passes the converter, cast to its Imp type, to vqr.
    /// </summary>
    internal static unsafe void DestroyIntPtrArrayConverter(Autodesk.AutoCAD.Geometry.ToNonConstAcGeIntPtrArray* converter)
    {
      vqr((Autodesk.AutoCAD.Geometry.ToNonConstAcGeIntPtrArray.Imp*) converter);
    }

    /// <summary>
    /// Uses the same zero-test-then-forward pattern as ResetPointerHolder, calling vfp on the
    /// holder cast to aps*.
    /// </summary>
    internal static unsafe void ResetStringHolder(aqz* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vfp((aps*) holder);
    }

    /// <summary>
    /// Reads the IntPtrCollection back from its handle slot; GetIntPtrCollectionTarget performs the
    /// identical conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IntPtrCollection GetIntPtrCollection(abj* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      return (IntPtrCollection) gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IntPtrCollection GetIntPtrCollectionTarget(abj* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      return (IntPtrCollection) gcHandle.Target;
    }

    /// <summary>
    /// Must run once for each allocation, because a handle made by GCHandle.Alloc stays alive until
    /// Free is called.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeIntPtrCollectionHandle(abj* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates the null-target handle for an IntPtrCollection slot; the target stays null until
    /// it is assigned through the handle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe abj* AllocIntPtrCollectionHandle(abj* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    /// <summary>
    /// Assigns t as the target of the handle already stored in the slot, then returns the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe abn* SetIntegerCollectionTarget(
      abn* handle,
      Autodesk.AutoCAD.Geometry.IntegerCollection t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    /// <summary>
    /// Each DestroyManaged...Overrule method casts the overrule pointer to a different short-named
    /// type and forwards it to its own routine; this one uses vri.
    /// </summary>
    internal static unsafe void DestroyManagedPropertiesOverrule(AcMgPropertiesOverrule* overrule)
    {
      vri((adi*) overrule);
    }

    internal static unsafe void DestroyManagedOsnapOverrule(AcMgOsnapOverrule* overrule)
    {
      vrl((adg*) overrule);
    }

    internal static unsafe void DestroyManagedTransformOverrule(AcMgTransformOverrule* overrule)
    {
      vro((ade*) overrule);
    }

    internal static unsafe void DestroyManagedSubentityOverrule(AcMgSubentityOverrule* overrule)
    {
      vrr((acz*) overrule);
    }

    /// <summary>
    /// Calls sfp with the element count first, then writes each path into consecutive 56-byte slots
    /// starting at the base address read from output. For example, with a base of 0x2000, index 0
    /// goes to 0x2000 and index 2 goes to 0x2070, since 2 × 56 = 112. An empty array still calls
    /// sfp with 0 and writes nothing.
    /// </summary>
    internal static unsafe void CopySubentityPathsToNative(FullSubentityPath[] input, gf* output)
    {
      sfp(output, input.Length);
      // The base is re-read from output on each iteration, after sfp has run. The index is widened
      // to long before the multiply, so the offset is computed in 64 bits.
      for (int index = 0; index < input.Length; ++index)
        input[index].CopyToUnmanagedObject(new IntPtr((long) index * 56L + *(long*) output));
    }

    internal static unsafe void DestroyManagedHighlightOverrule(AcMgHighlightOverrule* overrule)
    {
      vrv((acx*) overrule);
    }

    internal static unsafe void DestroyManagedHighlightStateOverrule(AcMgHighlightStateOverrule* overrule)
    {
      vry((acv*) overrule);
    }

    internal static unsafe void DestroyManagedVisibilityOverrule(AcMgVisibilityOverrule* overrule)
    {
      vsb((act*) overrule);
    }

    internal static unsafe void DestroyManagedGeometryOverrule(AcMgGeometryOverrule* overrule)
    {
      vse((acq*) overrule);
    }

    internal static unsafe void DestroyManagedObjectOverrule(AcMgObjectOverrule* overrule)
    {
      vsh((aco*) overrule);
    }

    internal static unsafe void ReleaseObjectOverrule(AcDbObjectOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseGeometryOverrule(AcDbGeometryOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseVisibilityOverrule(AcDbVisibilityOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseHighlightStateOverrule(AcDbHighlightStateOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseHighlightOverrule(AcDbHighlightOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseSubentityOverrule(AcDbSubentityOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseTransformOverrule(AcDbTransformOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleaseOsnapOverrule(AcDbOsnapOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    internal static unsafe void ReleasePropertiesOverrule(AcDbPropertiesOverrule* overrule)
    {
      ysn((AcRxOverrule*) overrule);
    }

    /// <summary>
    /// Like every Set...Target method here, this replaces the target of an existing handle rather
    /// than allocating one, so AllocObjectOverruleHandle must have filled the slot first.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acn* SetObjectOverruleTarget(
      acn* handle,
      ObjectOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    /// <summary>
    /// Counterpart of AllocObjectOverruleHandle. Each Free...OverruleHandle below repeats the same
    /// release-then-zero order.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeObjectOverruleHandle(acn* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acp* SetGeometryOverruleTarget(
      acp* handle,
      GeometryOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGeometryOverruleHandle(acp* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acr* SetVisibilityOverruleTarget(
      acr* handle,
      VisibilityOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeVisibilityOverruleHandle(acr* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acu* SetHighlightStateOverruleTarget(
      acu* handle,
      HighlightStateOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHighlightStateOverruleHandle(acu* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acw* SetHighlightOverruleTarget(
      acw* handle,
      HighlightOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHighlightOverruleHandle(acw* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe acy* SetSubentityOverruleTarget(
      acy* handle,
      SubentityOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSubentityOverruleHandle(acy* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Sets the target of a grip overrule slot, with the same precondition that the slot holds a
    /// live handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ada* SetGripOverruleTarget(
      ada* handle,
      GripOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe adc* SetTransformOverruleTarget(
      adc* handle,
      TransformOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeTransformOverruleHandle(adc* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe adf* SetOsnapOverruleTarget(
      adf* handle,
      OsnapOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeOsnapOverruleHandle(adf* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe adh* SetPropertiesOverruleTarget(
      adh* handle,
      PropertiesOverrule t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreePropertiesOverruleHandle(adh* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates the handle for the object overrule slot; the Alloc methods for the other overrule
    /// kinds below differ only in slot type.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acn* AllocObjectOverruleHandle(acn* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acp* AllocGeometryOverruleHandle(acp* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acr* AllocVisibilityOverruleHandle(acr* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acu* AllocHighlightStateOverruleHandle(acu* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acw* AllocHighlightOverruleHandle(acw* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe acy* AllocSubentityOverruleHandle(acy* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe adc* AllocTransformOverruleHandle(adc* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe adf* AllocOsnapOverruleHandle(adf* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe adh* AllocPropertiesOverruleHandle(adh* handle)
    {
      IntPtr pointer = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) handle = (long) pointer;
      return handle;
    }

    /// <summary>
    /// Uses the same zero-test-then-forward pattern, calling vwt.
    /// </summary>
    internal static unsafe void ResetVectorHolder(ara* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vwt((arb*) holder);
    }

    internal static unsafe void ResetVectorHolderInner(arb* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vwt(holder);
    }

    /// <summary>
    /// Uses the same zero-test-then-forward pattern, calling vwv.
    /// </summary>
    internal static unsafe void ResetBufferHolder(ard* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vwv((are*) holder);
    }

    internal static unsafe void ResetBufferHolderInner(are* holder)
    {
      if (*(long*) holder == 0L)
        return;
      vwv(holder);
    }

    /// <summary>
    /// Copies nCount AcDbField pointers into a destination buffer that holds nBufLen pointers,
    /// converting both counts to byte sizes at eight bytes per pointer. For example, nBufLen 4 and
    /// nCount 3 give a destination size of 32 and a source size of 24.
    /// </summary>
    internal static unsafe void CopyFieldPointers(
      AcDbField** pDest,
      int nBufLen,
      AcDbField** pSource,
      int nCount,
      [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
      // Zero or negative counts return before any size is computed, so neither copy routine sees
      // them.
      if (nCount <= 0)
        return;
      // When source and destination are the same buffer, the memmove-based CheckedMemCopy is used,
      // since memmove gives a defined result for overlapping ranges; other buffers go to vxh.
      // Either routine's status code is discarded here.
      if (bSameBuffer)
        CheckedMemCopy((void*) pDest, (ulong) nBufLen * 8UL, (void*) pSource, (ulong) nCount * 8UL);
      else
        vxh((void*) pDest, (ulong) nBufLen * 8UL, (void*) pSource, (ulong) nCount * 8UL);
    }

    /// <summary>
    /// Returns 0 on success, or an error code after setting errno and calling
    /// _invalid_parameter_noinfo. Nothing is copied on any failure.
    /// </summary>
    internal static unsafe int CheckedMemCopy(
      void* _Destination,
      ulong _DestinationSize,
      void* _Source,
      ulong _SourceSize)
    {
      // A zero-length copy succeeds before the null checks run, so null pointers are accepted when
      // there is nothing to copy.
      if (_SourceSize == 0UL)
        return 0;
      if (_Destination == null)
      {
        *_errno() = 22;
        _invalid_parameter_noinfo();
        return 22;
      }
      if (_Source == null)
      {
        *_errno() = 22;
        _invalid_parameter_noinfo();
        return 22;
      }
      // Sizes are in bytes: a 16-byte destination with a 24-byte source fails here with 34 and
      // leaves the destination untouched.
      if (_DestinationSize < _SourceSize)
      {
        *_errno() = 34;
        _invalid_parameter_noinfo();
        return 34;
      }
      // The memmove return value is ignored, and success is reported as 0.
      memmove(_Destination, _Source, _SourceSize);
      return 0;
    }

    internal static unsafe void DestroyFileOperationsReactor(AcDbFileOperationsReactor* reactor)
    {
    }

    /// <summary>
    /// Recovers the FileOperations object from its handle slot; a zeroed slot throws on conversion.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe FileOperations GetFileOperations(arf* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      return (FileOperations) gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeFileOperationsHandle(arf* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Recovers the CellRange from its slot by the same conversion; a null target returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CellRange GetCellRange(abv* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      return (CellRange) gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCellRangeHandle(abv* handle)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Free();
      *(long*) handle = 0L;
    }

    /// <summary>
    /// Assigns a Point2dCollection as the handle's target and returns the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe akk* SetPoint2dCollectionTarget(
      akk* handle,
      Point2dCollection t)
    {
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) handle);
      gcHandle.Target = (object) t;
      return handle;
    }

    /// <summary>
    /// Applies the same count check and byte-size conversion as CopyFieldPointers, for
    /// AcEqualHelpParameterConstraint pointers. Copies within one buffer go through
    /// CheckedMemCopyParameters, and all others go through vyg.
    /// </summary>
    internal static unsafe void CopyEqualParameterConstraintPointers(
      AcEqualHelpParameterConstraint** pDest,
      int nBufLen,
      AcEqualHelpParameterConstraint** pSource,
      int nCount,
      [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
      if (nCount <= 0)
        return;
      if (bSameBuffer)
        CheckedMemCopyParameters((void*) pDest, (ulong) nBufLen * 8UL, (void*) pSource, (ulong) nCount * 8UL);
      else
        vyg((void*) pDest, (ulong) nBufLen * 8UL, (void*) pSource, (ulong) nCount * 8UL);
    }

    /// <summary>
    /// Uses identical logic for AcHelpParameter pointers, sharing CheckedMemCopyParameters and vyg
    /// with the constraint copy.
    /// </summary>
    internal static unsafe void CopyHelpParameterPointers(
      AcHelpParameter** pDest,
      int nBufLen,
      AcHelpParameter** pSource,
      int nCount,
      [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
      if (nCount <= 0)
        return;
      if (bSameBuffer)
        CheckedMemCopyParameters((void*) pDest, (ulong) nBufLen * 8UL, (void*) pSource, (ulong) nCount * 8UL);
      else
        vyg((void*) pDest, (ulong) nBufLen * 8UL, (void*) pSource, (ulong) nCount * 8UL);
    }

    /// <summary>
    /// Runs the same checks in the same order as CheckedMemCopy. A zero size succeeds, a null
    /// destination or source gives 22, and a destination smaller than the source gives 34;
    /// otherwise memmove runs and 0 is returned.
    /// </summary>
    internal static unsafe int CheckedMemCopyParameters(
      void* _Destination,
      ulong _DestinationSize,
      void* _Source,
      ulong _SourceSize)
    {
      if (_SourceSize == 0UL)
        return 0;
      if (_Destination == null)
      {
        *_errno() = 22;
        _invalid_parameter_noinfo();
        return 22;
      }
      if (_Source == null)
      {
        *_errno() = 22;
        _invalid_parameter_noinfo();
        return 22;
      }
      if (_DestinationSize < _SourceSize)
      {
        *_errno() = 34;
        _invalid_parameter_noinfo();
        return 34;
      }
      memmove(_Destination, _Source, _SourceSize);
      return 0;
    }

    /// <summary>
    /// Looks up the managed GripData for the native grip with vyr. If none is found, it returns 1
    /// without calling managed code; otherwise it forwards the entity id and context flags to
    /// OnHotGrip and casts the result back to the native enum.
    /// </summary>
    internal static unsafe AcDbGripOperations.ReturnValue OnHotGripCallback(
      AcDbGripData* pThis,
      AcDbObjectId* entId,
      int contextFlags)
    {
      GripData managedObject = vyr(pThis, true);
      // The ObjectId is built from the first eight bytes at entId. The integer flags are cast
      // straight to GripData.Context, so values the enum does not name pass through unchanged.
      return managedObject == null ? (AcDbGripOperations.ReturnValue) 1 : (AcDbGripOperations.ReturnValue) managedObject.OnHotGrip(new ObjectId(new IntPtr(*(long*) entId)), (GripData.Context) contextFlags);
    }

    /// <summary>
    /// Uses the same lookup and fallback as OnHotGripCallback, but dispatches to OnHover.
    /// </summary>
    internal static unsafe AcDbGripOperations.ReturnValue OnHoverCallback(
      AcDbGripData* pThis,
      AcDbObjectId* entId,
      int contextFlags)
    {
      GripData managedObject = vyr(pThis, true);
      return managedObject == null ? (AcDbGripOperations.ReturnValue) 1 : (AcDbGripOperations.ReturnValue) managedObject.OnHover(new ObjectId(new IntPtr(*(long*) entId)), (GripData.Context) contextFlags);
    }

    /// <summary>
    /// Returns true when no managed GripData is found; otherwise it wraps the native world-draw
    /// pointer and returns the result of GripData.WorldDraw.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WorldDrawGripCallback(
      AcDbGripData* pThis,
      AcGiWorldDraw* pWd,
      AcDbObjectId* entId,
      AcDbGripOperations.DrawType type,
      AcGePoint3d* imageGripPoint,
      double dGripSize)
    {
      GripData managedObject = vyr(pThis, true);
      if (managedObject == null)
        return true;
      // The wrapper lives in a using block, so it is disposed as soon as WorldDraw returns. If
      // RXObject.Create does not yield a WorldDraw, the as cast passes null. A null imageGripPoint
      // becomes an empty Point3d? rather than a point.
      using (Autodesk.AutoCAD.GraphicsInterface.WorldDraw wrapper = RXObject.Create(new IntPtr((void*) pWd), false) as Autodesk.AutoCAD.GraphicsInterface.WorldDraw)
        return managedObject.WorldDraw(wrapper, new ObjectId(new IntPtr(*(long*) entId)), (GripData.DrawType) type, (imageGripPoint == null ? new Point3d?() : new Point3d?(new Point3d(imageGripPoint))), dGripSize);
    }
}
