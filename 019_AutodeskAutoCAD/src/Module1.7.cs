/*
 * Bridges native AutoCAD callbacks into managed objects. Grip callbacks look up the managed
 * GripData for a native grip, wrap the native pointers as managed values and call its overridable
 * methods. Layer-state and layout reactor callbacks turn native wide-character names and object
 * ids into event-argument objects and hand them to dispatch helpers. Managed targets are reached
 * through GCHandles whose IntPtr sits in a 64-bit slot behind each native handle pointer. For each
 * slot type the helpers allocate a handle with a null target, set or read the target, and finally
 * free it and zero the slot, so allocation must come first and freeing last. Two bounds-checked
 * copy routines mirror the C runtime's memmove_s on top of imported msvcrt functions, and callers
 * choose between copy paths by whether source and destination share a buffer.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Imported C runtime memmove; unlike memcpy it copies correctly when source and destination
	/// overlap, which is why the checked copies below rely on it.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* _Dst, void* _Src, ulong _Size);

	/// <summary>
	/// Returns the address of the calling thread's C runtime errno, so writing through it sets the
	/// error code that native code reading errno will see.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_errno", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int* _errno();

	/// <summary>
	/// Invokes the C runtime's invalid-parameter handler before the checked copies return their
	/// error code; depending on the handler installed, this may end the process instead of
	/// returning.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invalid_parameter_noinfo", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// Native grip draw callback. The managed GripData is looked up from the native grip, and if
	/// none is found the call does nothing. Otherwise the viewport-draw pointer is wrapped, the
	/// optional image point and the entity id are converted, and the managed ViewportDraw override
	/// is called.
	/// </summary>
	internal unsafe static void vyw(AcDbGripData* pThis, AcGiViewportDraw* pWd, AcDbObjectId* entId, AcDbGripOperations.DrawType type, AcGePoint3d* imageGripPoint, int gripSize)
	{
		GripData gripData = Module1.vyr(pThis, true);
		if (gripData != null)
		{
			// False is passed as RXObject.Create's auto-delete flag, so disposing this wrapper
			// does not delete the native draw context it wraps.
			ViewportDraw viewportDraw = RXObject.Create(new IntPtr(pWd), false) as ViewportDraw;
			try
			{
				// A null native point becomes a null Point3d?, so the managed override can tell
				// "no image point" apart from the origin; otherwise the point is copied into a
				// managed Point3d.
				Point3d? maybeImageGripPoint = (imageGripPoint == null) ? null : new Point3d?(new Point3d(imageGripPoint));
				ObjectId entityId;
				// The native object id is read as one 64-bit value and stored straight into the
				// managed ObjectId's m_id, so both must keep the same 8-byte layout.
				entityId.m_id = *(long*)entId;
				// The native draw type is cast by numeric value, so the managed enum must keep the
				// same values as the native one.
				gripData.ViewportDraw(viewportDraw, entityId, (GripData.DrawType)type, maybeImageGripPoint, gripSize);
			}
			finally
			{
				// The finally block disposes the wrapper even when the managed override throws;
				// the null check covers the case where Create returned something that is not a
				// ViewportDraw and the as-cast produced null.
				if (viewportDraw != null)
				{
					viewportDraw.Dispose();
				}
			}
		}
	}

	/// <summary>
	/// Forwards a native grip status change to the managed GripData, converting the id the same way
	/// as the draw callback and casting the status enum by value; if no managed grip is found
	/// nothing happens.
	/// </summary>
	internal unsafe static void vyx(AcDbGripData* pThis, AcDbObjectId* entId, AcDbGripOperations.GripStatus stat)
	{
		GripData gripData = Module1.vyr(pThis, true);
		if (gripData != null)
		{
			ObjectId impObj;
			impObj.m_id = *(long*)entId;
			gripData.OnGripStatusChanged(impObj, (GripData.Status)stat);
		}
	}

	/// <summary>
	/// Asks the managed grip for hot-grip dimension data at the given scale. When it returns a
	/// collection, the collection's native object is passed with dimData to vzb; a null collection
	/// leaves dimData untouched.
	/// </summary>
	internal unsafe static void vyz(AcDbGripData* pThis, AcDbObjectId* entId, double dimScale, alx* dimData)
	{
		GripData gripData = Module1.vyr(pThis, true);
		if (gripData != null)
		{
			ObjectId impObj;
			impObj.m_id = *(long*)entId;
			DynamicDimensionDataCollection hotGripDimensionData = gripData.GetHotGripDimensionData(impObj, dimScale);
			if (hotGripDimensionData != null)
			{
				Module1.vzb(dimData, hotGripDimensionData.GetImpObj());
			}
		}
	}

	/// <summary>
	/// Same flow as the hot-grip path above, but the data comes from GetHoverDimensionData.
	/// </summary>
	internal unsafe static void vza(AcDbGripData* pThis, AcDbObjectId* entId, double dimScale, alx* dimData)
	{
		GripData gripData = Module1.vyr(pThis, true);
		if (gripData != null)
		{
			ObjectId impObj;
			impObj.m_id = *(long*)entId;
			DynamicDimensionDataCollection hoverDimensionData = gripData.GetHoverDimensionData(impObj, dimScale);
			if (hoverDimensionData != null)
			{
				Module1.vzb(dimData, hoverDimensionData.GetImpObj());
			}
		}
	}

	/// <summary>
	/// Reads the GCHandle stored in the slot and returns its target as GripData; a slot still
	/// holding a null target yields null, and a target of another type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static GripData vzh(amr* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (GripData)gchandle.Target;
	}

	/// <summary>
	/// Replaces the target of an existing handle without allocating a new one, so the slot must
	/// already have been filled by vzl; the same slot pointer is returned.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static amr* vzi(amr* handle, GripData target)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Frees the handle and zeros the slot, so the managed object is no longer kept reachable
	/// through it and the old handle value cannot be read back; the slot needs a fresh vzl before
	/// any further get or set.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void vzj(amr* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its IntPtr in the 64-bit slot, ready
	/// for vzi to set the object; a normal handle keeps its target reachable until vzj frees it.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static amr* vzl(amr* handle)
	{
		*(long*)handle = (long)(IntPtr)GCHandle.Alloc(null);
		return handle;
	}

	/// <summary>
	/// Copies nCount dim-data pointers into a buffer with room for nBufLen. Both counts are scaled
	/// by 8, the pointer size this 64-bit layout assumes: nBufLen 4 and nCount 3 give 32 bytes of
	/// room and 24 bytes to copy. A count of zero or less copies nothing.
	/// </summary>
	internal unsafe static void vzm(AcDbDimData** pDest, int nBufLen, AcDbDimData** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount > 0)
		{
			// When both pointers lie in the same buffer the ranges may overlap, so the
			// memmove-based vzo is used; otherwise the copy goes through vzp.
			if (bSameBuffer)
			{
				Module1.vzo((void*)pDest, (ulong)nBufLen * 8UL, (void*)pSource, (ulong)nCount * 8UL);
				return;
			}
			Module1.vzp((void*)pDest, (ulong)nBufLen * 8UL, (void*)pSource, (ulong)nCount * 8UL);
		}
	}

	/// <summary>
	/// Checked copy in the style of memmove_s. A zero-byte copy succeeds at once, even with null
	/// pointers. A null destination or source sets errno to 22 (EINVAL), and a too-small
	/// destination sets 34 (ERANGE); each case invokes the invalid-parameter handler and returns
	/// that same code. Success returns 0.
	/// </summary>
	internal unsafe static int vzo(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0UL)
		{
			return 0;
		}
		if (destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		// With 32 bytes of room and 24 to copy, 32 < 24 is false and the copy proceeds; 40 bytes
		// to copy would fail with 34 and copy nothing.
		if (destinationSize < sourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(destination, source, sourceSize);
		return 0;
	}

	/// <summary>
	/// Grip-data counterpart of vzm, with the same 8-byte scaling and the same choice of vzx for a
	/// shared buffer and vzy otherwise.
	/// </summary>
	internal unsafe static void vzv(AcDbGripData** pDest, int nBufLen, AcDbGripData** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				Module1.vzx((void*)pDest, (ulong)nBufLen * 8UL, (void*)pSource, (ulong)nCount * 8UL);
				return;
			}
			Module1.vzy((void*)pDest, (ulong)nBufLen * 8UL, (void*)pSource, (ulong)nCount * 8UL);
		}
	}

	/// <summary>
	/// Same checks, order and error codes as vzo, used on the grip-data copy path.
	/// </summary>
	internal unsafe static int vzx(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0UL)
		{
			return 0;
		}
		if (destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (destinationSize < sourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(destination, source, sourceSize);
		return 0;
	}

	/// <summary>
	/// Replaces the target of the HostApplicationServices handle slot under the same rule as vzi:
	/// the slot must already hold an allocated handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static aep* wab(aep* handle, HostApplicationServices target)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Layer-state reactor callback. It converts the null-terminated name and the 64-bit object id,
	/// packs them into LayerStateEventArgs and passes them with the reactor to wbb. A null name
	/// pointer becomes an empty string, as the string constructor does for null.
	/// </summary>
	internal unsafe static void wbm(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		// Unlike the grip callbacks, the id here is built through the ObjectId(IntPtr) constructor
		// from the same 64-bit value.
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbb(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	/// <summary>
	/// Same conversion as the callback above, dispatched through wbc; wbo, wbp, wbq, wbr and wbt
	/// differ only in the dispatch helper they call.
	/// </summary>
	internal unsafe static void wbn(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbc(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	internal unsafe static void wbo(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbd(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	internal unsafe static void wbp(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbe(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	internal unsafe static void wbq(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbf(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	internal unsafe static void wbr(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbg(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	/// <summary>
	/// The deleted notification carries no object id, so only the name goes into
	/// LayerStateDeletedEventArgs.
	/// </summary>
	internal unsafe static void wbs(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName)
	{
		string name = new string(layerStateName);
		Module1.wbh(reactorImpl, new LayerStateDeletedEventArgs(name));
	}

	internal unsafe static void wbt(LayerStateManagerReactorImpl* reactorImpl, char* layerStateName, AcDbObjectId* layerStateId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layerStateId));
		string name = new string(layerStateName);
		Module1.wbi(reactorImpl, new LayerStateEventArgs(impObj, name));
	}

	/// <summary>
	/// Rename notification: both native names are copied before dispatch through wbj.
	/// LayerStateRenameEventArgs takes them in old, new order even though the new name is converted
	/// first.
	/// </summary>
	internal unsafe static void wbu(LayerStateManagerReactorImpl* reactorImpl, char* oldName, char* newName)
	{
		string newLayerStateName = new string(newName);
		string oldLayerStateName = new string(oldName);
		Module1.wbj(reactorImpl, new LayerStateRenameEventArgs(oldLayerStateName, newLayerStateName));
	}

	/// <summary>
	/// Same rename conversion, dispatched through wbk; wbw does the same through wbl.
	/// </summary>
	internal unsafe static void wbv(LayerStateManagerReactorImpl* reactorImpl, char* oldName, char* newName)
	{
		string newLayerStateName = new string(newName);
		string oldLayerStateName = new string(oldName);
		Module1.wbk(reactorImpl, new LayerStateRenameEventArgs(oldLayerStateName, newLayerStateName));
	}

	internal unsafe static void wbw(LayerStateManagerReactorImpl* reactorImpl, char* oldName, char* newName)
	{
		string newLayerStateName = new string(newName);
		string oldLayerStateName = new string(oldName);
		Module1.wbl(reactorImpl, new LayerStateRenameEventArgs(oldLayerStateName, newLayerStateName));
	}

	/// <summary>
	/// Returns the rename event handler stored in the slot; wce reads the same slot the same way.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static LayerStateRenameEventHandler wcd(arn* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateRenameEventHandler)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static LayerStateRenameEventHandler wce(arn* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateRenameEventHandler)gchandle.Target;
	}

	/// <summary>
	/// Set, free and allocate for the rename-handler slot follow the grip-data slot's rules:
	/// allocate with a null target first, set the delegate, free last, after which the slot holds
	/// zero.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static arn* wcf(arn* handle, LayerStateRenameEventHandler target)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void wcg(arn* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static arn* wch(arn* handle)
	{
		*(long*)handle = (long)(IntPtr)GCHandle.Alloc(null);
		return handle;
	}

	/// <summary>
	/// Getters for the deleted-handler slot; wcj is identical to wci.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static LayerStateDeletedEventHandler wci(aro* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateDeletedEventHandler)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static LayerStateDeletedEventHandler wcj(aro* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateDeletedEventHandler)gchandle.Target;
	}

	/// <summary>
	/// Set, free and allocate for deleted-handler slots, with the same ordering rules as the other
	/// slots.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static aro* wck(aro* handle, LayerStateDeletedEventHandler target)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Target = target;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void wcl(aro* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static aro* wcm(aro* handle)
	{
		*(long*)handle = (long)(IntPtr)GCHandle.Alloc(null);
		return handle;
	}

	/// <summary>
	/// Accessors for LayerStateEventHandler slots, following the same get, set, free and allocate
	/// pattern.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static LayerStateEventHandler wcn(arp* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateEventHandler)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static LayerStateEventHandler wco(arp* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateEventHandler)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static arp* wcp(arp* handle, LayerStateEventHandler target)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void wcq(arp* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static arp* wcr(arp* handle)
	{
		*(long*)handle = (long)(IntPtr)GCHandle.Alloc(null);
		return handle;
	}

	/// <summary>
	/// LayerStateManager slot accessors; the manager stays reachable through the slot while its
	/// handle is allocated and set.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static LayerStateManager wcs(arq* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateManager)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static LayerStateManager wct(arq* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		return (LayerStateManager)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static arq* wcu(arq* handle, LayerStateManager target)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Target = target;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void wcv(arq* handle)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(long*)handle);
		gchandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static arq* wcw(arq* handle)
	{
		*(long*)handle = (long)(IntPtr)GCHandle.Alloc(null);
		return handle;
	}

	internal unsafe static void wcy(AcDbLayerStateManagerReactor* reactor, char* oldName, char* newName)
	{
	}

	internal unsafe static void wcz(AcDbLayerStateManagerReactor* reactor, char* oldName, char* newName)
	{
	}

	internal unsafe static void wda(AcDbLayerStateManagerReactor* reactor, char* oldName, char* newName)
	{
	}

	internal unsafe static void wdb(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wdc(AcDbLayerStateManagerReactor* reactor, char* layerStateName)
	{
	}

	internal unsafe static void wdd(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wde(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wdf(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wdg(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wdh(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wdi(AcDbLayerStateManagerReactor* reactor, char* layerStateName, AcDbObjectId* layerStateId)
	{
	}

	internal unsafe static void wdj(AcDbDatabaseReactor* reactor, AcDbDatabase* database, char* name, fe* data)
	{
	}

	internal unsafe static void wdk(AcDbDatabaseReactor* reactor, AcDbDatabase* database, char* name, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	internal unsafe static void wdl(AcDbDatabaseReactor* reactor, AcDbDatabase* database, char* name)
	{
	}

	internal unsafe static void wdm(AcDbDatabaseReactor* reactor, AcDbDatabase* database, AcDbObject* dbObject, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	internal unsafe static void wdn(AcDbDatabaseReactor* reactor, AcDbDatabase* database, AcDbObject* dbObject)
	{
	}

	internal unsafe static void wdo(AcDbDatabaseReactor* reactor, AcDbDatabase* database, AcDbObject* dbObject)
	{
	}

	internal unsafe static void wdp(AcDbDatabaseReactor* reactor, AcDbDatabase* database, AcDbObject* dbObject)
	{
	}

	internal unsafe static void wdq(AcDbDatabaseReactor* reactor, AcDbDatabase* database, AcDbObject* dbObject)
	{
	}

	internal unsafe static void wdr(AcDbDatabaseReactor* reactor, AcDbDatabase* database, AcDbObject* dbObject)
	{
	}

	/// <summary>
	/// Layout reactor callback. It converts the new layout's name and id into LayoutEventArgs and
	/// dispatches through wdu; the callbacks after it use the same conversion and differ in helper
	/// and in which id they pass.
	/// </summary>
	internal unsafe static void weh(LayoutManagerReactorImpl* reactorImpl, char* newLayoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string name = new string(newLayoutName);
		Module1.wdu(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	internal unsafe static void wei(LayoutManagerReactorImpl* reactorImpl, char* layoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string name = new string(layoutName);
		Module1.wea(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	internal unsafe static void wej(LayoutManagerReactorImpl* reactorImpl, char* layoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string name = new string(layoutName);
		Module1.wed(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	internal unsafe static void wek(LayoutManagerReactorImpl* reactorImpl, char* layoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string name = new string(layoutName);
		Module1.web(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	/// <summary>
	/// The id passed here is the old layout id, so handlers receive the id from before the change.
	/// </summary>
	internal unsafe static void wel(LayoutManagerReactorImpl* reactorImpl, char* layoutName, AcDbObjectId* oldLayoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)oldLayoutId));
		string name = new string(layoutName);
		Module1.weg(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	/// <summary>
	/// Copy notification: both ids and both names are converted, and LayoutCopiedEventArgs receives
	/// the ids first, then the names, each pair in old, new order.
	/// </summary>
	internal unsafe static void wem(LayoutManagerReactorImpl* reactorImpl, char* oldName, AcDbObjectId* oldId, char* newName, AcDbObjectId* newId)
	{
		ObjectId newLayoutId;
		newLayoutId = new ObjectId(new IntPtr(*(long*)newId));
		ObjectId oldLayoutId;
		oldLayoutId = new ObjectId(new IntPtr(*(long*)oldId));
		string newLayoutname = new string(newName);
		string oldLayoutName = new string(oldName);
		Module1.wec(reactorImpl, new LayoutCopiedEventArgs(oldLayoutId, newLayoutId, oldLayoutName, newLayoutname));
	}

	internal unsafe static void wen(LayoutManagerReactorImpl* reactorImpl, char* layoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string name = new string(layoutName);
		Module1.wdt(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	/// <summary>
	/// Rename notification: one layout id with old and new names, dispatched through wdy; wep and
	/// weq repeat it with wef and wdz.
	/// </summary>
	internal unsafe static void weo(LayoutManagerReactorImpl* reactorImpl, char* oldLayoutName, char* newLayoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string newName = new string(newLayoutName);
		string oldName = new string(oldLayoutName);
		Module1.wdy(reactorImpl, new LayoutRenamedEventArgs(impObj, oldName, newName));
	}

	internal unsafe static void wep(LayoutManagerReactorImpl* reactorImpl, char* oldLayoutName, char* newLayoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string newName = new string(newLayoutName);
		string oldName = new string(oldLayoutName);
		Module1.wef(reactorImpl, new LayoutRenamedEventArgs(impObj, oldName, newName));
	}

	internal unsafe static void weq(LayoutManagerReactorImpl* reactorImpl, char* oldLayoutName, char* newLayoutName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string newName = new string(newLayoutName);
		string oldName = new string(oldLayoutName);
		Module1.wdz(reactorImpl, new LayoutRenamedEventArgs(impObj, oldName, newName));
	}

	internal unsafe static void wer(LayoutManagerReactorImpl* reactorImpl, char* newLayoutname, AcDbObjectId* newLayoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)newLayoutId));
		string name = new string(newLayoutname);
		Module1.wdx(reactorImpl, new LayoutEventArgs(impObj, name));
	}

	/// <summary>
	/// Puts the layout id and the new plot style table name into PlotStyleTableChangedEventArgs and
	/// dispatches through wee.
	/// </summary>
	internal unsafe static void wes(LayoutManagerReactorImpl* reactorImpl, char* newTableName, AcDbObjectId* layoutId)
	{
		ObjectId impObj;
		impObj = new ObjectId(new IntPtr(*(long*)layoutId));
		string name = new string(newTableName);
		Module1.wee(reactorImpl, new PlotStyleTableChangedEventArgs(impObj, name));
	}

	/// <summary>
	/// Notification without data: an empty EventArgs is sent through wdv.
	/// </summary>
	internal unsafe static void wet(LayoutManagerReactorImpl* reactorImpl)
	{
		Module1.wdv(reactorImpl, new EventArgs());
	}
}
