/*
 * Connects native structures to managed AutoCAD objects and moves raw native memory in bulk. Most
 * accessors read the first 8 bytes of a native struct as a GCHandle and cast its Target to the
 * expected managed type. For any struct the order is alloc (or copy), then get or set, then free.
 * Free zeroes the slot afterwards. The typed Copy* helpers turn element counts into byte counts.
 * When source and destination share a buffer they call a checked memmove that reports errors
 * through errno; otherwise they hand the same byte counts to a separate routine. The remaining
 * helpers release native strings, heap blocks and wrapped objects, and a number of methods are
 * empty bodies or return constants.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
internal partial class Module1
{
	/// <summary>
	/// The struct's first 8 bytes hold a GCHandle converted to a 64-bit integer. The cast throws if
	/// the target is not a SubEntityTraits. Every other Get* accessor below repeats this pattern
	/// with its own type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe SubEntityTraits GetSubEntityTraits(adv* a)
	{
		return (SubEntityTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe WorldDraw GetWorldDraw(adw* a)
	{
		return (WorldDraw)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe DwgFiler GetDwgFiler(adx* a)
	{
		return (DwgFiler)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ViewportTraits GetViewportTraits(ady* a)
	{
		return (ViewportTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe WebLightTraits GetWebLightTraits(adz* a)
	{
		return (WebLightTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe SpotLightTraits GetSpotLightTraits(aea* a)
	{
		return (SpotLightTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe PointLightTraits GetPointLightTraits(aeb* a)
	{
		return (PointLightTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe DistantLightTraits GetDistantLightTraits(aec* a)
	{
		return (DistantLightTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe StandardLightTraits GetStandardLightTraits(aed* a)
	{
		return (StandardLightTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe LightTraits GetLightTraits(aee* a)
	{
		return (LightTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe SolidBackgroundTraits GetSolidBackgroundTraits(aef* a)
	{
		return (SolidBackgroundTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe IBLBackgroundTraits GetIblBackgroundTraits(aeg* a)
	{
		return (IBLBackgroundTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe RenderEnvironmentTraits GetRenderEnvironmentTraits(aeh* a)
	{
		return (RenderEnvironmentTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe RapidRTRenderSettingsTraits GetRapidRTRenderSettingsTraits(aei* a)
	{
		return (RapidRTRenderSettingsTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe RenderSettingsTraits GetRenderSettingsTraits(aej* a)
	{
		return (RenderSettingsTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe MaterialTraits GetMaterialTraits(aek* a)
	{
		return (MaterialTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe SkyBackgroundTraits GetSkyBackgroundTraits(ael* a)
	{
		return (SkyBackgroundTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ImageBackgroundTraits GetImageBackgroundTraits(aem* a)
	{
		return (ImageBackgroundTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe GroundPlaneBackgroundTraits GetGroundPlaneBackgroundTraits(aen* a)
	{
		return (GroundPlaneBackgroundTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe GradientBackgroundTraits GetGradientBackgroundTraits(aeo* a)
	{
		return (GradientBackgroundTraits)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	/// <summary>
	/// nBufLen is the destination capacity and nCount the number to copy, both in elements, with 4
	/// bytes per element. A count of zero or less does nothing. For example, nBufLen 10 and nCount
	/// 3 give a 40-byte capacity and 12 bytes to copy.
	/// </summary>
	internal static unsafe void CopyLineTypes(AcGiLineType* pDest, int nBufLen, AcGiLineType* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		// Moving within one buffer needs memmove's overlap handling. The integer result is
		// discarded, so a failed check only shows up through errno.
		if (bSameBuffer)
		{
			SafeMemMove(pDest, (ulong)nBufLen * 4uL, (void*)pSource, (ulong)nCount * 4uL);
		}
		else
		{
			rop(pDest, (ulong)nBufLen * 4uL, (void*)pSource, (ulong)nCount * 4uL);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe HostApplicationServices GetHostApplicationServices(aep* a)
	{
		return (HostApplicationServices)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	/// <summary>
	/// Copies elements of pointer size, 8 bytes each, so nBufLen 4 and nCount 4 give 32 bytes on
	/// both sides.
	/// </summary>
	internal static unsafe void CopyStringPointers(char** pDest, int nBufLen, char** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMove(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
		else
		{
			rop(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
	}

	/// <summary>
	/// Each point is three doubles, 24 bytes. For example, nBufLen 10 and nCount 4 give 240 and 96
	/// bytes.
	/// </summary>
	internal static unsafe void CopyPoints3d(AcGePoint3d* pDest, int nBufLen, AcGePoint3d* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMove(pDest, (ulong)nBufLen * 24uL, (void*)pSource, (ulong)nCount * 24uL);
		}
		else
		{
			rop(pDest, (ulong)nBufLen * 24uL, (void*)pSource, (ulong)nCount * 24uL);
		}
	}

	/// <summary>
	/// Each 2D point is two doubles, 16 bytes per element.
	/// </summary>
	internal static unsafe void CopyPoints2d(AcGePoint2d* pDest, int nBufLen, AcGePoint2d* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMove(pDest, (ulong)nBufLen * 16uL, (void*)pSource, (ulong)nCount * 16uL);
		}
		else
		{
			rop(pDest, (ulong)nBufLen * 16uL, (void*)pSource, (ulong)nCount * 16uL);
		}
	}

	internal static unsafe void AssignPointer(AcMgObjectFactoryBase** _Obj, AcMgObjectFactoryBase** a)
	{
		*_Obj = *a;
	}

	/// <summary>
	/// The value equals ulong.MaxValue / 8 (integer division), so this count times 8 still fits in
	/// a 64-bit byte count. The argument is not read.
	/// </summary>
	internal static unsafe ulong MaxElementCount(std.hn* a)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe void AssignPointer(std.aby** _Obj, std.aby** a)
	{
		*_Obj = *a;
	}

	internal static unsafe void CopyPointer(std.aby** _Obj, std.aby** a)
	{
		*_Obj = *a;
	}

	/// <summary>
	/// The value equals ulong.MaxValue / 48, so a count up to it times 48 fits in a ulong.
	/// </summary>
	internal static unsafe ulong MaxElementCount(std.hp* a)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// All four linker-event methods have empty bodies and ignore both arguments.
	/// </summary>
	internal static unsafe void OnLinkerEventFirst(AcRxDLinkerReactor* a, char* A_0)
	{
	}

	internal static unsafe void OnLinkerEventSecond(AcRxDLinkerReactor* a, char* A_0)
	{
	}

	internal static unsafe void OnLinkerEventThird(AcRxDLinkerReactor* a, char* A_0)
	{
	}

	internal static unsafe void OnLinkerEventFourth(AcRxDLinkerReactor* a, char* A_0)
	{
	}

	/// <summary>
	/// Always reports false, whatever factory pointer is passed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ObjectFactoryCheck(AcMgObjectFactoryBase* a)
	{
		return false;
	}

	/// <summary>
	/// Skips the free for null, so callers may pass an unset pointer.
	/// </summary>
	internal static unsafe void FreeHeapMemory(void* p)
	{
		if (p != null)
		{
			acHeapFree(0L, p);
		}
	}

	internal static unsafe void NoOpRxObject(AcRxObject* a)
	{
	}

	/// <summary>
	/// Follows the memmove_s contract. It checks in this order: a zero source size succeeds even
	/// with null pointers, then a null pointer gives EINVAL (22), then a destination smaller than
	/// the source gives ERANGE (34). Each failure sets errno, raises the invalid-parameter handler
	/// and copies nothing. For example, destination 16 and source 24 returns 34.
	/// </summary>
	internal static unsafe int SafeMemMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0L)
		{
			return 0;
		}
		if (_Destination == null)
		{
			int num = 22;
			*_errno() = num;
			_invalid_parameter_noinfo();
			return num;
		}
		if (_Source == null)
		{
			int num2 = 22;
			*_errno() = num2;
			_invalid_parameter_noinfo();
			return num2;
		}
		if (_DestinationSize < _SourceSize)
		{
			int num3 = 34;
			*_errno() = num3;
			_invalid_parameter_noinfo();
			return num3;
		}
		// memmove rather than memcpy, because the same-buffer callers may pass overlapping ranges.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Object ids are copied as 8 bytes each.
	/// </summary>
	internal static unsafe void CopyObjectIds(AcDbObjectId* pDest, int nBufLen, AcDbObjectId* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMove(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
		else
		{
			rop(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
	}

	/// <summary>
	/// Same pattern for doubles at 8 bytes each, but it uses its own checked-move method and rqh
	/// for the separate-buffer case.
	/// </summary>
	internal static unsafe void CopyDoubles(double* pDest, int nBufLen, double* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMoveDoubles(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
		else
		{
			rqh(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
	}

	/// <summary>
	/// Same checks and errno codes as SafeMemMove: EINVAL for null pointers, ERANGE when the
	/// destination is too small. Copied bytes only on success.
	/// </summary>
	internal static unsafe int SafeMemMoveDoubles(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0L)
		{
			return 0;
		}
		if (_Destination == null)
		{
			int num = 22;
			*_errno() = num;
			_invalid_parameter_noinfo();
			return num;
		}
		if (_Source == null)
		{
			int num2 = 22;
			*_errno() = num2;
			_invalid_parameter_noinfo();
			return num2;
		}
		if (_DestinationSize < _SourceSize)
		{
			int num3 = 34;
			*_errno() = num3;
			_invalid_parameter_noinfo();
			return num3;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Passes rqj's address to _atexit_m so it runs when the process exits. Calling this twice
	/// registers it twice.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		_atexit_m(&rqj);
	}

	/// <summary>
	/// The value equals ulong.MaxValue / 16, so a count up to it times 16 fits in a ulong.
	/// </summary>
	internal static unsafe ulong MaxElementCount(std.ajm* a)
	{
		return 1152921504606846975uL;
	}

	internal static unsafe void Destroy(std.ajs* a)
	{
		rrn((std.aju*)a);
	}

	/// <summary>
	/// Each name is followed by a comma, so the result always ends with one. For example, two
	/// assemblies A and B give "A,B,", and an empty sequence gives "". The using statement disposes
	/// the enumerator even if reading a name throws.
	/// </summary>
	internal static string JoinAssemblyNames(System.Collections.Generic.IEnumerable<Autodesk.AutoCAD.Runtime.DeferredAssemblyLoadEventArgs> list)
	{
		using System.Collections.Generic.IEnumerator<Autodesk.AutoCAD.Runtime.DeferredAssemblyLoadEventArgs> enumerator = list.GetEnumerator();
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		while (enumerator.MoveNext())
		{
			Autodesk.AutoCAD.Runtime.DeferredAssemblyLoadEventArgs current = enumerator.Current;
			stringBuilder.Append(current.LoadedAssembly.GetName().Name);
			stringBuilder.Append(",");
		}
		return stringBuilder.ToString();
	}

	internal static unsafe void Destroy(std.aju* a)
	{
		rrn(a);
	}

	/// <summary>
	/// Memory is released, as a 24-byte block, only when _Dealloc is true. Otherwise nothing
	/// happens.
	/// </summary>
	internal static unsafe void Destroy(std.ajz* a, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(a, 24uL);
		}
	}

	/// <summary>
	/// _Count is in UTF-16 characters, so 5 characters move 10 bytes. Overlap is tolerated and the
	/// destination is returned.
	/// </summary>
	internal static unsafe char* CopyChars(char* _First1, char* _First2, ulong _Count)
	{
		memmove((void*)_First1, (void*)_First2, _Count * 2);
		return _First1;
	}

	/// <summary>
	/// Frees the unmanaged copy made by InitUnicodeString. Calling it twice on the same struct
	/// frees the same pointer twice, because the slot is not cleared.
	/// </summary>
	internal static unsafe void FreeUnicodeString(StringToUnicode* a)
	{
		Marshal.FreeHGlobal(new IntPtr(*(long*)a));
	}

	/// <summary>
	/// Stores a freshly allocated unmanaged UTF-16 copy of str. A null str stores zero. The caller
	/// must later pair this with FreeUnicodeString.
	/// </summary>
	internal static unsafe StringToUnicode* InitUnicodeString(StringToUnicode* a, string str)
	{
		*(long*)a = Marshal.StringToHGlobalUni(str).ToInt64();
		return a;
	}

	internal static unsafe void delete(void* p, Storage* loc)
	{
	}

	/// <summary>
	/// Never searches; the result is always null.
	/// </summary>
	internal static unsafe AcRxMember* FindMember(AcRxLinearIterator* a, char* name)
	{
		return null;
	}

	/// <summary>
	/// True for a null collection or one with at least one element, and false only for an empty
	/// one. Only the first MoveNext is called, so at most one element is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNullOrNotEmpty(System.Collections.IEnumerable col)
	{
		if (col == null)
		{
			return true;
		}
		System.Collections.IEnumerator enumerator = col.GetEnumerator();
		bool result;
		try
		{
			result = enumerator.MoveNext();
		}
		finally
		{
			// IEnumerator is not IDisposable, so disposal is done by a type test. Generic
			// enumerators get cleaned up this way.
			if (enumerator is System.IDisposable disposable)
			{
				disposable.Dispose();
			}
		}
		return result;
	}

	/// <summary>
	/// Chooses one of three results. A null item gives xyc. An item whose Items is null or
	/// non-empty gives xxs. An item with an empty Items gives xxr.
	/// </summary>
	internal static unsafe AcRxValueType* GetMenuItemValueType(Autodesk.AutoCAD.Runtime.IMenuItem mi)
	{
		if (mi == null)
		{
			return xyc();
		}
		if (IsNullOrNotEmpty(mi.Items))
		{
			return xxs();
		}
		return xxr();
	}

	internal static unsafe void NoOpGripMenuContext(AcDbGripMenuContext* a)
	{
	}

	[SecuritySafeCritical]
	internal static unsafe System.Collections.Generic.IEnumerable<Autodesk.AutoCAD.Runtime.IMenuItem> GetMenuItems(akh* a)
	{
		return (System.Collections.Generic.IEnumerable<Autodesk.AutoCAD.Runtime.IMenuItem>)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. A later Get* call then throws instead of touching a
	/// released handle, and a second free throws too.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeMenuItemsHandle(akh* a)
	{
		((GCHandle)new IntPtr(*(long*)a)).Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe Autodesk.AutoCAD.Runtime.IMenuItem GetMenuItem(aki* a)
	{
		return (Autodesk.AutoCAD.Runtime.IMenuItem)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Autodesk.AutoCAD.Runtime.IMenuItem GetMenuItemConst(aki* a)
	{
		return (Autodesk.AutoCAD.Runtime.IMenuItem)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeMenuItemHandle(aki* a)
	{
		((GCHandle)new IntPtr(*(long*)a)).Free();
		*(long*)a = 0L;
	}

	internal static unsafe void Destroy(std.akf* a)
	{
		rto(a);
	}

	/// <summary>
	/// Passes the first 8 bytes to rto only when they are non-zero. The slot is left unchanged
	/// afterwards.
	/// </summary>
	internal static unsafe void ReleaseIfSet(std.ako* a)
	{
		ulong num = (ulong)(*(long*)a);
		if (num != 0L)
		{
			rto(num);
		}
	}

	internal static unsafe void AssignPointer(AcRxMember** _Obj, AcRxMember** a)
	{
		*_Obj = *a;
	}

	internal static unsafe ulong MaxElementCount(std.akf* a)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe void IgnoreCObject(CObject* a)
	{
	}

	internal static unsafe void SerializeCObject(CObject* a, CArchive* ar)
	{
	}

	internal static unsafe void IgnoreCObjectAlt(CObject* a)
	{
	}

	internal static unsafe void DumpCObject(CObject* a, CDumpContext* dc)
	{
	}

	internal static unsafe void Destroy(aku* a)
	{
		rvi(a);
	}

	internal static unsafe void Destroy(WritableAcDbObject* a)
	{
		rvm(a);
	}

	/// <summary>
	/// An id counts as null when its first 8 bytes are zero. The comparison with 1 just turns the
	/// 0/1 result into bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNullId(AcDbObjectId* a)
	{
		return 1 == ((*(long*)a == 0) ? 1 : 0);
	}

	/// <summary>
	/// As with the other ReleaseIfSet, the stored value is passed on only when non-zero. The struct
	/// itself is also passed, reinterpreted as std.akz.
	/// </summary>
	internal static unsafe void ReleaseIfSet(std.aky* a)
	{
		ulong num = (ulong)(*(long*)a);
		if (num != 0L)
		{
			rwa((std.akz*)a, num);
		}
	}

	internal static unsafe void ReleaseIfSet(std.akw* a)
	{
		ulong num = (ulong)(*(long*)a);
		if (num != 0L)
		{
			rwb((std.ala*)a, num);
		}
	}

	internal static unsafe void Destroy(alb* a)
	{
		rwf(a);
	}

	internal static unsafe void Destroy(AcDbGeoProjectionParameter* a)
	{
		okj((AcString*)a);
	}

	/// <summary>
	/// Pointer arrays copy 8 bytes per element and share SafeMemMoveGeoPointers and rxf with the
	/// category variant below.
	/// </summary>
	internal static unsafe void CopyCoordinateSystems(AcDbGeoCoordinateSystem** pDest, int nBufLen, AcDbGeoCoordinateSystem** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMoveGeoPointers(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
		else
		{
			rxf(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
	}

	internal static unsafe void CopyCoordinateSystemCategories(AcDbGeoCoordinateSystemCategory** pDest, int nBufLen, AcDbGeoCoordinateSystemCategory** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMoveGeoPointers(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
		else
		{
			rxf(pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
		}
	}

	/// <summary>
	/// The self-assignment check matters because okj runs first. If a and acs were the same object,
	/// okf would copy from a string okj had just run on.
	/// </summary>
	internal static unsafe AcString* AssignString(AcString* a, AcString* acs)
	{
		if (1 != (a == acs ? 1 : 0))
		{
			okj(a);
			okf(a, acs);
		}
		return a;
	}

	internal static unsafe int SafeMemMoveGeoPointers(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0L)
		{
			return 0;
		}
		if (_Destination == null)
		{
			int num = 22;
			*_errno() = num;
			_invalid_parameter_noinfo();
			return num;
		}
		if (_Source == null)
		{
			int num2 = 22;
			*_errno() = num2;
			_invalid_parameter_noinfo();
			return num2;
		}
		if (_DestinationSize < _SourceSize)
		{
			int num3 = 34;
			*_errno() = num3;
			_invalid_parameter_noinfo();
			return num3;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	[SecuritySafeCritical]
	internal static unsafe PointCloudColorSchemeChangedEventHandler GetColorSchemeHandler(alf* a)
	{
		return (PointCloudColorSchemeChangedEventHandler)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe PointCloudColorSchemeChangedEventHandler GetColorSchemeHandlerConst(alf* a)
	{
		return (PointCloudColorSchemeChangedEventHandler)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	/// <summary>
	/// Replaces the target inside the existing handle rather than allocating a new one. The stored
	/// handle value stays the same, so anything holding this slot sees the new delegate.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe alf* SetColorSchemeHandler(alf* a, PointCloudColorSchemeChangedEventHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
		handle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeColorSchemeHandle(alf* a)
	{
		((GCHandle)new IntPtr(*(long*)a)).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a new handle to the same delegate instead of copying the handle value. Each struct
	/// then owns and frees its own handle. Any handle already in a is overwritten without being
	/// freed.
	/// </summary>
	[SpecialName]
	internal static unsafe alf* CopyColorSchemeHandle(alf* a, alf* r)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)r);
		*(long*)a = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToInt64();
		return a;
	}

	/// <summary>
	/// okj always runs. Bit 1 of A_0 decides whether memory is released at all, and bit 4 picks the
	/// method. For example, 1 uses acHeapFree, 5 uses delete with 48 bytes, and 0 or 4 frees
	/// nothing. The pointer is returned either way.
	/// </summary>
	internal static unsafe void* DestroyString(AcString* a, uint A_0)
	{
		okj(a);
		if ((A_0 & 1) != 0)
		{
			if ((A_0 & 4) == 0)
			{
				if (a != null)
				{
					acHeapFree(0L, a);
				}
			}
			else
			{
				delete(a, 48uL);
			}
		}
		return (void*)a;
	}

	internal static unsafe void NoOpEntityColor(AcCmEntityColor* a)
	{
	}

	internal static unsafe void delete(void* A_0, void* A_1, ad.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Destroy for the plane and bound block both pass the object on as AcGeEntity3d to yhf.
	/// </summary>
	internal static unsafe void Destroy(AcGePlane* a)
	{
		yhf((AcGeEntity3d*)a);
	}

	internal static unsafe void Destroy(AcGeBoundBlock3d* a)
	{
		yhf((AcGeEntity3d*)a);
	}

	internal static unsafe void Destroy(alh* a)
	{
		ryf(a);
	}

	internal static unsafe void Destroy(Autodesk.AutoCAD.Geometry.ToConstAcGeDoubleArray* a)
	{
		ryq((Autodesk.AutoCAD.Geometry.ToConstAcGeDoubleArray.Imp*)a);
	}

	internal static unsafe void Destroy(Autodesk.AutoCAD.Geometry.ToNonConstAcGeVector3dArray* a)
	{
		ryl((Autodesk.AutoCAD.Geometry.ToNonConstAcGeVector3dArray.Imp*)a);
	}

	internal static unsafe void Destroy(Autodesk.AutoCAD.Geometry.ToConstAcGeVector3dArray* a)
	{
		ryi((Autodesk.AutoCAD.Geometry.ToConstAcGeVector3dArray.Imp*)a);
	}

	internal static unsafe void FreePinnedHandle(abu* a)
	{
		((GCHandle)new IntPtr(*(long*)a)).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Pins a boxed integer 0 and stores the handle value. FreePinnedHandle must be called once to
	/// unpin it and zero the slot.
	/// </summary>
	internal static unsafe abu* AllocPinnedHandle(abu* a)
	{
		*(long*)a = GCHandle.ToIntPtr(GCHandle.Alloc(0, GCHandleType.Pinned)).ToInt64();
		return a;
	}

	[SecuritySafeCritical]
	internal static unsafe Vector3dCollection GetVectors(abk* a)
	{
		return (Vector3dCollection)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Vector3dCollection GetVectorsConst(abk* a)
	{
		return (Vector3dCollection)((GCHandle)new IntPtr(*(long*)a)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeVectorsHandle(abk* a)
	{
		((GCHandle)new IntPtr(*(long*)a)).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Creates a normal handle with a null target, so GetVectors returns null until a target is
	/// set.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe abk* AllocVectorsHandle(abk* a)
	{
		*(long*)a = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
		return a;
	}

	internal static unsafe void FreePinnedHandle(abq* a)
	{
		((GCHandle)new IntPtr(*(long*)a)).Free();
		*(long*)a = 0L;
	}

	internal static unsafe abq* AllocPinnedHandle(abq* a)
	{
		*(long*)a = GCHandle.ToIntPtr(GCHandle.Alloc(0, GCHandleType.Pinned)).ToInt64();
		return a;
	}

	/// <summary>
	/// 3D vectors copy 24 bytes per element, using SafeMemMoveVectors for the same-buffer case and
	/// rzj otherwise.
	/// </summary>
	internal static unsafe void CopyVectors(AcGeVector3d* pDest, int nBufLen, AcGeVector3d* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount <= 0)
		{
			return;
		}
		if (bSameBuffer)
		{
			SafeMemMoveVectors(pDest, (ulong)nBufLen * 24uL, (void*)pSource, (ulong)nCount * 24uL);
		}
		else
		{
			rzj(pDest, (ulong)nBufLen * 24uL, (void*)pSource, (ulong)nCount * 24uL);
		}
	}

	/// <summary>
	/// Identical to SafeMemMove: zero source size succeeds, a null pointer gives 22, a short
	/// destination gives 34, and only after all checks does memmove run.
	/// </summary>
	internal static unsafe int SafeMemMoveVectors(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0L)
		{
			return 0;
		}
		if (_Destination == null)
		{
			int num = 22;
			*_errno() = num;
			_invalid_parameter_noinfo();
			return num;
		}
		if (_Source == null)
		{
			int num2 = 22;
			*_errno() = num2;
			_invalid_parameter_noinfo();
			return num2;
		}
		if (_DestinationSize < _SourceSize)
		{
			int num3 = 34;
			*_errno() = num3;
			_invalid_parameter_noinfo();
			return num3;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}
}
