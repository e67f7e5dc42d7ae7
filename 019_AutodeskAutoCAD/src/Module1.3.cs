/*
 * Bridges native AutoCAD callbacks and managed wrappers through static helpers on the Module1
 * partial class. Many members take a managed-side overrule or drawable pointer, reinterpret it as
 * the matching database or graphics overrule pointer, and forward every other argument unchanged
 * to a native routine, returning its result as is. Another group keeps managed objects reachable
 * from native memory by storing a GCHandle as a 64-bit value in a caller-owned slot.
 * AllocGcHandle, AllocPinnedGcHandle or PinIntArray fill the slot, the Get methods and
 * SetGcHandleTarget read it or retarget it, and FreeGcHandle releases it and zeroes it. The rest
 * copy fixed-size element buffers through bounds-checked memmove helpers, destroy geometry
 * objects, and start or end the modeler behind a shared flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

internal partial class Module1
{
	/// <summary>
	/// Reinterprets the managed-side grip overrule pointer as an AcDbGripOverrule pointer. It hands
	/// the subject, the gk indices and the offset vector unchanged to ytq and returns ytq's status
	/// without inspecting it.
	/// </summary>
	internal static unsafe Acad.ErrorStatus GripMoveGripPointsAt(AcMgGripOverrule* overrule, AcDbEntity* pSubject, gk* indices, AcGeVector3d* offset)
	{
		return ytq((AcDbGripOverrule*)overrule, pSubject, indices, offset);
	}

	/// <summary>
	/// Uses the same cast for grip status notification. Nothing is returned, so no outcome of ytp
	/// reaches the caller.
	/// </summary>
	internal static unsafe void GripGripStatus(AcMgGripOverrule* overrule, AcDbEntity* pSubject, AcDb.GripStat status)
	{
		ytp((AcDbGripOverrule*)overrule, pSubject, status);
	}

	/// <summary>
	/// Returns eOk unless an Autodesk.AutoCAD.Runtime.Exception is caught. In that case the
	/// exception's ErrorStatus is cast to Acad.ErrorStatus and returned, so the native caller
	/// receives a status code instead of that managed exception. Exceptions of any other type are
	/// not caught here.
	/// </summary>
	internal static unsafe Acad.ErrorStatus SubentGetGripPointsAtSubentPathGuarded(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* path, gg* grips, double curViewUnitSize, int gripSize, AcGeVector3d* curViewDir, int bitflags)
	{
		try
		{
		}
		catch (Autodesk.AutoCAD.Runtime.Exception ex)
		{
			Acad.ErrorStatus result = (Acad.ErrorStatus)ex.ErrorStatus;
			return result;
		}
		return Acad.ErrorStatus.eOk;
	}

	/// <summary>
	/// Follows the same pattern as SubentGetGripPointsAtSubentPathGuarded: eOk on a normal exit,
	/// and the caught runtime exception's ErrorStatus otherwise.
	/// </summary>
	internal static unsafe Acad.ErrorStatus SubentMoveGripPointsAtSubentPathsGuarded(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, gf* paths, gh* gripAppData, AcGeVector3d* offset, int bitflags)
	{
		try
		{
		}
		catch (Autodesk.AutoCAD.Runtime.Exception ex)
		{
			Acad.ErrorStatus result = (Acad.ErrorStatus)ex.ErrorStatus;
			return result;
		}
		return Acad.ErrorStatus.eOk;
	}

	/// <summary>
	/// The wrappers from here through SubentGetSubentClassId share one shape. Each casts the
	/// overrule pointer to AcDbSubentityOverrule and passes the subject and the remaining arguments
	/// to its own native routine (yto, ytn, ytm and so on).
	/// </summary>
	internal static unsafe Acad.ErrorStatus SubentAddSubentPaths(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, gf* newPaths)
	{
		return yto((AcDbSubentityOverrule*)overrule, pSubject, newPaths);
	}

	internal static unsafe Acad.ErrorStatus SubentDeleteSubentPaths(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, gf* paths)
	{
		return ytn((AcDbSubentityOverrule*)overrule, pSubject, paths);
	}

	internal static unsafe Acad.ErrorStatus SubentTransformSubentPathsBy(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, gf* paths, AcGeMatrix3d* xform)
	{
		return ytm((AcDbSubentityOverrule*)overrule, pSubject, paths, xform);
	}

	/// <summary>
	/// Unlike the Guarded variant, this method has no catch, so anything ytl raises propagates
	/// straight to the caller.
	/// </summary>
	internal static unsafe Acad.ErrorStatus SubentGetGripPointsAtSubentPath(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* path, gg* grips, double curViewUnitSize, int gripSize, AcGeVector3d* curViewDir, int bitflags)
	{
		return ytl((AcDbSubentityOverrule*)overrule, pSubject, path, grips, curViewUnitSize, gripSize, curViewDir, bitflags);
	}

	internal static unsafe Acad.ErrorStatus SubentMoveGripPointsAtSubentPaths(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, gf* paths, gh* gripAppData, AcGeVector3d* offset, int bitflags)
	{
		return ytk((AcDbSubentityOverrule*)overrule, pSubject, paths, gripAppData, offset, bitflags);
	}

	/// <summary>
	/// numPaths and subentPaths are passed through exactly as received. The wrapper neither reads
	/// nor allocates them, so whatever ends up in subentPaths is settled between ytj and the
	/// caller.
	/// </summary>
	internal static unsafe Acad.ErrorStatus SubentGetSubentPathsAtGsMarker(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, uint type, long gsMark, AcGePoint3d* pickPoint, AcGeMatrix3d* viewXform, int* numPaths, AcDbFullSubentPath** subentPaths, int numInserts, AcDbObjectId* entAndInsertStack)
	{
		return ytj((AcDbSubentityOverrule*)overrule, pSubject, type, gsMark, pickPoint, viewXform, numPaths, subentPaths, numInserts, entAndInsertStack);
	}

	internal static unsafe Acad.ErrorStatus SubentGetGsMarkersAtSubentPath(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* subPath, gi* gsMarkers)
	{
		return yti((AcDbSubentityOverrule*)overrule, pSubject, subPath, gsMarkers);
	}

	/// <summary>
	/// Returns yth's entity pointer without checking it, so a null result reaches the caller
	/// unchanged.
	/// </summary>
	internal static unsafe AcDbEntity* SubentSubentPtr(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* id)
	{
		return yth((AcDbSubentityOverrule*)overrule, pSubject, id);
	}

	internal static unsafe void SubentSubentGripStatus(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDb.GripStat status, AcDbFullSubentPath* subentity)
	{
		ytg((AcDbSubentityOverrule*)overrule, pSubject, status, subentity);
	}

	internal static unsafe Acad.ErrorStatus SubentGetCompoundObjectTransform(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcGeMatrix3d* xMat)
	{
		return ytf((AcDbSubentityOverrule*)overrule, pSubject, xMat);
	}

	internal static unsafe Acad.ErrorStatus SubentGetSubentPathGeomExtents(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* path, AcDbExtents* extents)
	{
		return yte((AcDbSubentityOverrule*)overrule, pSubject, path, extents);
	}

	internal static unsafe Acad.ErrorStatus SubentGetSubentClassId(AcMgSubentityOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* path, _GUID* clsId)
	{
		return ytd((AcDbSubentityOverrule*)overrule, pSubject, path, clsId);
	}

	/// <summary>
	/// Highlight and Unhighlight differ only in the native routine they call, ytc or ytb. Both pass
	/// highlightAll through untouched.
	/// </summary>
	internal static unsafe Acad.ErrorStatus HighlightHighlight(AcMgHighlightOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* subId, bool highlightAll)
	{
		return ytc((AcDbHighlightOverrule*)overrule, pSubject, subId, highlightAll);
	}

	internal static unsafe Acad.ErrorStatus HighlightUnhighlight(AcMgHighlightOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* subId, bool highlightAll)
	{
		return ytb((AcDbHighlightOverrule*)overrule, pSubject, subId, highlightAll);
	}

	/// <summary>
	/// Push and pop go to separate routines, yta and ysz. This code keeps no count of pushes, so
	/// matching each push with a pop is left to the callers.
	/// </summary>
	internal static unsafe Acad.ErrorStatus HighlightStatePushHighlight(AcMgHighlightStateOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* subId, AcGiHighlightStyle highlightStyle)
	{
		return yta((AcDbHighlightStateOverrule*)overrule, pSubject, subId, highlightStyle);
	}

	internal static unsafe Acad.ErrorStatus HighlightStatePopHighlight(AcMgHighlightStateOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* subId)
	{
		return ysz((AcDbHighlightStateOverrule*)overrule, pSubject, subId);
	}

	internal static unsafe AcGiHighlightStyle HighlightStateHighlightState(AcMgHighlightStateOverrule* overrule, AcDbEntity* pSubject, AcDbFullSubentPath* subId)
	{
		return ysy((AcDbHighlightStateOverrule*)overrule, pSubject, subId);
	}

	/// <summary>
	/// The visibility pair casts to AcDbVisibilityOverrule. The getter returns ysx's value
	/// directly, and the setter passes doSubents on to ysw.
	/// </summary>
	internal static unsafe AcDb.Visibility VisibilityGet(AcMgVisibilityOverrule* overrule, AcDbEntity* pSubject)
	{
		return ysx((AcDbVisibilityOverrule*)overrule, pSubject);
	}

	internal static unsafe Acad.ErrorStatus VisibilitySet(AcMgVisibilityOverrule* overrule, AcDbEntity* pSubject, AcDb.Visibility newVal, bool doSubents)
	{
		return ysw((AcDbVisibilityOverrule*)overrule, pSubject, newVal, doSubents);
	}

	/// <summary>
	/// Two overloads share ysv. The second one inserts the projection plane pointer between intType
	/// and points; apart from that, the forwarded arguments are identical.
	/// </summary>
	internal static unsafe Acad.ErrorStatus GeometryIntersectWith(AcMgGeometryOverrule* overrule, AcDbEntity* pSubject, AcDbEntity* pEnt, AcDb.Intersect intType, gj* points, long thisGsMarker, long otherGsMarker)
	{
		return ysv((AcDbGeometryOverrule*)overrule, pSubject, pEnt, intType, points, thisGsMarker, otherGsMarker);
	}

	internal static unsafe Acad.ErrorStatus GeometryIntersectWith(AcMgGeometryOverrule* overrule, AcDbEntity* pSubject, AcDbEntity* pEnt, AcDb.Intersect intType, AcGePlane* projPlane, gj* points, long thisGsMarker, long otherGsMarker)
	{
		return ysv((AcDbGeometryOverrule*)overrule, pSubject, pEnt, intType, projPlane, points, thisGsMarker, otherGsMarker);
	}

	internal static unsafe Acad.ErrorStatus GeometryGetGeomExtents(AcMgGeometryOverrule* overrule, AcDbEntity* pSubject, AcDbExtents* extents)
	{
		return ysu((AcDbGeometryOverrule*)overrule, pSubject, extents);
	}

	/// <summary>
	/// The object overrule wrappers cast to AcDbObjectOverrule, and each one returns its native
	/// routine's status unchanged.
	/// </summary>
	internal static unsafe Acad.ErrorStatus ObjectOpen(AcMgObjectOverrule* overrule, AcDbObject* pSubject, AcDb.OpenMode mode)
	{
		return yst((AcDbObjectOverrule*)overrule, pSubject, mode);
	}

	internal static unsafe Acad.ErrorStatus ObjectClose(AcMgObjectOverrule* overrule, AcDbObject* pSubject)
	{
		return yss((AcDbObjectOverrule*)overrule, pSubject);
	}

	internal static unsafe Acad.ErrorStatus ObjectCancel(AcMgObjectOverrule* overrule, AcDbObject* pSubject)
	{
		return ysr((AcDbObjectOverrule*)overrule, pSubject);
	}

	internal static unsafe Acad.ErrorStatus ObjectErase(AcMgObjectOverrule* overrule, AcDbObject* pSubject, bool erasing)
	{
		return ysq((AcDbObjectOverrule*)overrule, pSubject, erasing);
	}

	/// <summary>
	/// pClonedObject is a pointer to a pointer slot, forwarded so that ysp can report the clone
	/// through it. DeepClone takes an AcDbObject owner, while WblockClone takes an AcRxObject
	/// owner.
	/// </summary>
	internal static unsafe Acad.ErrorStatus ObjectDeepClone(AcMgObjectOverrule* overrule, AcDbObject* pSubject, AcDbObject* pOwnerObject, AcDbObject** pClonedObject, AcDbIdMapping* idMap, bool isPrimary)
	{
		return ysp((AcDbObjectOverrule*)overrule, pSubject, pOwnerObject, pClonedObject, idMap, isPrimary);
	}

	internal static unsafe Acad.ErrorStatus ObjectWblockClone(AcMgObjectOverrule* overrule, AcDbObject* pSubject, AcRxObject* pOwnerObject, AcDbObject** pClonedObject, AcDbIdMapping* idMap, bool isPrimary)
	{
		return yso((AcDbObjectOverrule*)overrule, pSubject, pOwnerObject, pClonedObject, idMap, isPrimary);
	}

	/// <summary>
	/// Reads the 64-bit value from the slot, converts it back to a GCHandle and casts its Target to
	/// int[]. A zero slot makes the conversion throw InvalidOperationException. A target of another
	/// type throws InvalidCastException.
	/// </summary>
	internal static unsafe int[] GetIntArray(abo* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (int[])gcHandle.Target;
	}

	/// <summary>
	/// Frees the handle first and then zeroes the slot. A later GetIntArray on this slot therefore
	/// fails in the conversion instead of resolving a released handle value.
	/// </summary>
	internal static unsafe void FreeGcHandle(abo* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Pins the array with a pinned GCHandle, so the runtime cannot move it while the handle lives.
	/// The handle value is written into the slot, and the same slot pointer is returned. Pinning
	/// succeeds because int[] is a blittable array. The pin lasts until FreeGcHandle(abo*) releases
	/// it.
	/// </summary>
	internal static unsafe abo* PinIntArray(abo* handle, int[] values)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(values, GCHandleType.Pinned);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Destroys the grip overrule by passing it to ysn as its AcRxOverrule base pointer.
	/// </summary>
	internal static unsafe void DestroyGripOverrule(AcDbGripOverrule* overrule)
	{
		ysn((AcRxOverrule*)overrule);
	}

	/// <summary>
	/// Uses the same release-then-zero sequence as the abo overload. The later overloads for adx,
	/// ack, aep, akk, akl, abn, akj and ads differ only in slot type and attributes.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(ada* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Converts element counts to byte sizes at 8 bytes per long. For example, nBufLen 4 and nCount
	/// 3 give a 32-byte destination and a 24-byte source. An nCount of zero or below copies
	/// nothing. With bSameBuffer set, the copy goes through MoveMemorySafe, whose memmove tolerates
	/// overlapping ranges; otherwise suq receives the same byte sizes.
	/// </summary>
	internal static unsafe void CopyElements(long* pDest, int nBufLen, long* pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafe(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				suq(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	/// <summary>
	/// Allocates a normal, unpinned GCHandle with no target and stores its value in the slot. A
	/// target can be assigned through the handle afterwards, as SetGcHandleTarget does for the ads
	/// slot.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ada* AllocGcHandle(ada* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Uses the same logic as the long overload, counting 8 bytes per pointer element.
	/// </summary>
	internal static unsafe void CopyElements(void** pDest, int nBufLen, void** pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafe(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				suq(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	/// <summary>
	/// Reads the first pointer-sized field of the AcDbObjectId and returns it as the stub pointer,
	/// without checking id for null.
	/// </summary>
	internal static unsafe AcDbStub* GetStub(AcDbObjectId* id)
	{
		return *(AcDbStub**)id;
	}

	/// <summary>
	/// Checks run in a fixed order. A zero source size returns 0 before any pointer is checked, so
	/// null pointers pass when nothing is to be copied. Next, a null destination or a null source
	/// returns 22. A destination smaller than the source returns 34. Each failure writes its code
	/// to errno and calls _invalid_parameter_noinfo before returning. For example, a 16-byte
	/// destination with a 24-byte source returns 34 and copies nothing.
	/// </summary>
	internal unsafe static int MoveMemorySafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0uL)
		{
			return 0;
		}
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
	/// The drawable overrule wrappers cast to AcGiDrawableOverrule and pass pThis and the traits or
	/// draw context straight through, returning the native result unchanged.
	/// </summary>
	internal static unsafe uint DrawableSetAttributes(AcMgDrawableOverrule* overrule, AcGiDrawable* pThis, AcGiDrawableTraits* traits)
	{
		return yug((AcGiDrawableOverrule*)overrule, pThis, traits);
	}

	internal static unsafe bool DrawableWorldDraw(AcMgDrawableOverrule* overrule, AcGiDrawable* pThis, AcGiWorldDraw* wd)
	{
		return yuf((AcGiDrawableOverrule*)overrule, pThis, wd);
	}

	internal static unsafe void DrawableViewportDraw(AcMgDrawableOverrule* overrule, AcGiDrawable* pThis, AcGiViewportDraw* vd)
	{
		yue((AcGiDrawableOverrule*)overrule, pThis, vd);
	}

	internal static unsafe uint DrawableViewportDrawLogicalFlags(AcMgDrawableOverrule* overrule, AcGiDrawable* pThis, AcGiViewportDraw* vd)
	{
		return yud((AcGiDrawableOverrule*)overrule, pThis, vd);
	}

	/// <summary>
	/// Returns true only when every bit of mask is set in value. For example, value 6 with mask 4
	/// gives 4 == 4, which is true. Mask 12 gives 4 != 12, which is false. A mask of 0 is always
	/// true.
	/// </summary>
	internal static bool HasFlags(int value, int mask)
	{
		return (value & mask) == mask;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(adx* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe adx* AllocGcHandle(adx* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Passes the pointer, reinterpreted, to syz.
	/// </summary>
	internal static unsafe void DestroyGdiDrawObject(AcMgGdiDrawObject* drawObject)
	{
		syz((xx*)drawObject);
	}

	/// <summary>
	/// The body is empty, so the given pointer is ignored and nothing is released here.
	/// </summary>
	internal static unsafe void ReleaseGdiDrawObject(AcGiGdiDrawObject* drawObject)
	{
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(ack* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ack* AllocGcHandle(ack* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Treats the destination as a buffer of 260 wide characters and copies the zero-terminated
	/// source with wcscpy_s, returning its error code. The code is zero on success. If the source
	/// does not fit together with its terminator, the copy fails and a nonzero code comes back.
	/// </summary>
	internal unsafe static int CopyPathBuffer(g.fq* _Destination, char* _Source)
	{
		return wcscpy_s((char*)_Destination, 260uL, _Source);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(aep* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe aep* AllocGcHandle(aep* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Always returns false, and none of the arguments are read.
	/// </summary>
	internal static unsafe bool ViewportGeometryOwnerDraw(AcMgViewportGeometry* geometry, int vpnumber, int left, int top, int right, int bottom, OwnerDraw* pOwnerDraw)
	{
		return false;
	}

	/// <summary>
	/// The array destroy helpers reinterpret the wrapper pointer as its Imp type and hand it to
	/// tjy, tkb or tju.
	/// </summary>
	internal static unsafe void DestroyConstPoint2dArray(ToConstAcGePoint2dArray* array)
	{
		tjy((ToConstAcGePoint2dArray.Imp*)array);
	}

	internal static unsafe void DestroyNonConstPoint2dArray(ToNonConstAcGePoint2dArray* array)
	{
		tkb((ToNonConstAcGePoint2dArray.Imp*)array);
	}

	internal static unsafe void DestroyNonConstIntArray(ToNonConstAcGeIntArray* array)
	{
		tju((ToNonConstAcGeIntArray.Imp*)array);
	}

	/// <summary>
	/// Resolves the slot to its GCHandle and casts the target to Point2dCollection. A zero slot
	/// throws InvalidOperationException, and a target of another type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Point2dCollection GetPoint2dCollection(akk* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (Point2dCollection)gcHandle.Target;
	}

	/// <summary>
	/// Reads the slot exactly as GetPoint2dCollection does, so the same instance comes back; the
	/// Const name changes nothing in the result.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Point2dCollection GetPoint2dCollectionConst(akk* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (Point2dCollection)gcHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(akk* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe akk* AllocGcHandle(akk* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	internal static unsafe void FreeGcHandle(akl* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Pins a boxed int 0 instead of storing an empty handle. A boxed int is blittable, so pinning
	/// succeeds, and the slot keeps the handle until FreeGcHandle(akl*).
	/// </summary>
	internal static unsafe akl* AllocPinnedGcHandle(akl* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(0, GCHandleType.Pinned);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Resolves the slot the same way as GetPoint2dCollection, casting to IntegerCollection; the
	/// Const variant below returns the same instance.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe IntegerCollection GetIntegerCollection(abn* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (IntegerCollection)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe IntegerCollection GetIntegerCollectionConst(abn* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (IntegerCollection)gcHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(abn* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe abn* AllocGcHandle(abn* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Applies the same ordered checks and return codes as MoveMemorySafe. The int overload of
	/// CopyElements uses it.
	/// </summary>
	internal unsafe static int MoveMemorySafeInt(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0uL)
		{
			return 0;
		}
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
	/// Counts 4 bytes per int. For example, nBufLen 10 and nCount 3 give a 40-byte destination and
	/// a 12-byte source. The non-shared path calls tkx.
	/// </summary>
	internal static unsafe void CopyElements(int* pDest, int nBufLen, int* pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafeInt(pDest, (ulong)nBufLen * 4uL, pSource, (ulong)nCount * 4uL);
			}
			else
			{
				tkx(pDest, (ulong)nBufLen * 4uL, pSource, (ulong)nCount * 4uL);
			}
		}
	}

	internal static unsafe void DestroyConstVector2dArray(ToConstAcGeVector2dArray* array)
	{
		tlg((ToConstAcGeVector2dArray.Imp*)array);
	}

	internal static unsafe void FreeGcHandle(akj* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	internal static unsafe akj* AllocPinnedGcHandle(akj* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(0, GCHandleType.Pinned);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// Counts 16 bytes per AcGeVector2d. For example, nBufLen 2 and nCount 2 give 32 bytes on each
	/// side, so the size check passes.
	/// </summary>
	internal static unsafe void CopyElements(AcGeVector2d* pDest, int nBufLen, AcGeVector2d* pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafeVector2d(pDest, (ulong)nBufLen * 16uL, pSource, (ulong)nCount * 16uL);
			}
			else
			{
				tlp(pDest, (ulong)nBufLen * 16uL, pSource, (ulong)nCount * 16uL);
			}
		}
	}

	internal unsafe static int MoveMemorySafeVector2d(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0uL)
		{
			return 0;
		}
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
	/// Calls yrf on the entity without calling delete. Unlike DeleteLine2d, it leaves the entity's
	/// storage to the caller.
	/// </summary>
	internal static unsafe void DestroyBoundBlock2d(AcGeBoundBlock2d* entity)
	{
		yrf((AcGeEntity2d*)entity);
	}

	/// <summary>
	/// Reads the owned AcGeLine2d pointer from the owner slot. When it is non-null, the method runs
	/// yrf on it and then frees 16 bytes with delete; a null slot is skipped.
	/// </summary>
	internal static unsafe void DeleteLine2d(std.amw* owner)
	{
		AcGeLine2d* ptr = *(AcGeLine2d**)owner;
		if (ptr != null)
		{
			yrf((AcGeEntity2d*)ptr);
			delete(ptr, 16uL);
		}
	}

	/// <summary>
	/// Follows the same pattern as DeleteLine2d, but uses yhf for the 3D line.
	/// </summary>
	internal static unsafe void DeleteLine3d(std.amy* owner)
	{
		AcGeLine3d* ptr = *(AcGeLine3d**)owner;
		if (ptr != null)
		{
			yhf((AcGeEntity3d*)ptr);
			delete(ptr, 16uL);
		}
	}

	/// <summary>
	/// Follows the same pattern for a plane: yhf, then a 16-byte delete, skipped when the slot is
	/// null.
	/// </summary>
	internal static unsafe void DeletePlane(std.amx* owner)
	{
		AcGePlane* ptr = *(AcGePlane**)owner;
		if (ptr != null)
		{
			yhf((AcGeEntity3d*)ptr);
			delete(ptr, 16uL);
		}
	}

	internal static unsafe void DestroyPosition3d(AcGePosition3d* entity)
	{
		yhf((AcGeEntity3d*)entity);
	}

	/// <summary>
	/// The pointer-array overloads count 8 bytes per element and use MoveMemorySafePointers when
	/// bSameBuffer is set, otherwise tml.
	/// </summary>
	internal static unsafe void CopyElements(AcGeEntity3d** pDest, int nBufLen, AcGeEntity3d** pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafePointers(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				tml(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	internal static unsafe void CopyElements(AcGeCurve2d** pDest, int nBufLen, AcGeCurve2d** pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafePointers(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				tml(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	/// <summary>
	/// Applies the same ordered checks and return codes as MoveMemorySafe, serving the AcGeEntity3d
	/// and AcGeCurve2d pointer copies.
	/// </summary>
	internal unsafe static int MoveMemorySafePointers(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0uL)
		{
			return 0;
		}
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
	/// g_bLoadedASM guards the start. acdbModelerStart runs only while the flag is false, so
	/// repeated calls start the modeler once. UnloadASM ends it only when the flag is set and then
	/// clears the flag, so a later LoadASM starts it again.
	/// </summary>
	internal static void LoadASM()
	{
		if (!g_bLoadedASM)
		{
			acdbModelerStart();
			g_bLoadedASM = true;
		}
	}

	internal static void UnloadASM()
	{
		if (g_bLoadedASM)
		{
			acdbModelerEnd();
			g_bLoadedASM = false;
		}
	}

	internal static unsafe void DestroyExternalSurface(AcGeExternalSurface* entity)
	{
		yhf((AcGeEntity3d*)entity);
	}

	internal static unsafe void DestroyNurbCurve2d(AcGeNurbCurve2d* entity)
	{
		yrf((AcGeEntity2d*)entity);
	}

	internal static unsafe void DestroyPointOnCurve3d(AcGePointOnCurve3d* entity)
	{
		yhf((AcGeEntity3d*)entity);
	}

	internal static unsafe void DestroyPointOnSurface(AcGePointOnSurface* entity)
	{
		yhf((AcGeEntity3d*)entity);
	}

	/// <summary>
	/// Applies the same ordered checks and return codes as MoveMemorySafe, serving the AcGeCurve3d
	/// pointer copies.
	/// </summary>
	internal unsafe static int MoveMemorySafeCurve3d(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0uL)
		{
			return 0;
		}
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
	/// Counts 8 bytes per curve pointer. The shared-buffer path uses MoveMemorySafeCurve3d, and the
	/// other path calls tnp.
	/// </summary>
	internal static unsafe void CopyElements(AcGeCurve3d** pDest, int nBufLen, AcGeCurve3d** pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				MoveMemorySafeCurve3d(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				tnp(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	/// <summary>
	/// Passes the pointer, reinterpreted, to tnx.
	/// </summary>
	internal static unsafe void DestroyContext(AcMgContext* context)
	{
		tnx((zp*)context);
	}

	/// <summary>
	/// The body is empty, so releasing a context has no effect here.
	/// </summary>
	internal static unsafe void ReleaseContext(AcGiContext* context)
	{
	}

	/// <summary>
	/// Retargets an existing handle. The slot already has to hold a value from AllocGcHandle(ads*),
	/// because a zero slot throws InvalidOperationException in the conversion. Only the target
	/// changes, and the same slot pointer is returned.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ads* SetGcHandleTarget(ads* handle, Context target)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(ads* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ads* AllocGcHandle(ads* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = intPtr.ToInt64();
		return handle;
	}

	/// <summary>
	/// This query and the four context queries below return fixed answers without reading any
	/// argument: false here and for plot generation and boundary clipping, null for font loading,
	/// and 0 for display flags.
	/// </summary>
	internal static unsafe bool ContextIsPsOut(AcGiContext* context)
	{
		return false;
	}

	internal static unsafe bool ContextIsPlotGeneration(AcGiContext* context)
	{
		return false;
	}

	internal static unsafe bool ContextIsBoundaryClipping(AcGiContext* context)
	{
		return false;
	}

	internal static unsafe AcFontHandle* ContextLoadFont(AcGiContext* context, char* name, bool bold, bool italic, Charset charset, int pitchAndFamily, FontInfo* fontInfo)
	{
		return null;
	}

	internal static unsafe int ContextDisplayFlags(AcGiContext* context)
	{
		return 0;
	}
}
