/*
 * Static interop helpers for a managed AutoCAD wrapper layer: bounds-checked copies of pointer
 * arrays, GCHandle slots that let native objects hold managed callbacks, forwarders guarded by a
 * null pointer check, a date-to-TimeSpan conversion, and bridges that raise managed events from
 * native callbacks. The array copiers turn element counts into byte sizes at 8 bytes per pointer.
 * When source and destination are the same buffer, they route through memmove-based checkers that
 * set errno and return its value on bad input. The handle helpers share one lifecycle over the
 * first 8 bytes of a native slot: allocate an empty handle, assign or read its target, then free
 * it and zero the slot. Many reactor callbacks here have empty bodies and return at once; the
 * working ones wrap native pointers in managed objects and raise static events.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Acad;
using ae;
using ac;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.NamespaceInternal;
using System.Security;

partial class Module1
{
    /// <summary>
    /// Declared without a body and marked as an unmanaged implementation; it takes the block
    /// pointer together with its size in bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* pointer, ulong size);

    /// <summary>
    /// Copies count bytes from source to destination; the C library's memmove tolerates overlapping
    /// ranges, which is why every same-buffer copy path below ends here.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memmove(void* destination, void* source, ulong count);

    /// <summary>
    /// Returns the address of the calling thread's errno, so the checkers can store their error
    /// code through it before reporting.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int* _errno();

    /// <summary>
    /// Reports an invalid parameter through the C runtime's handler; the checkers call it after
    /// setting errno and still return their code if it returns.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* pointer);

    /// <summary>
    /// AcDbDateToTimeSpan treats this result as the milliseconds within the day and abvi's result
    /// as the day count.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int abvh(AcDbDate* date);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int abvi(AcDbDate* date);

    /// <summary>
    /// Copies nCount curve pointers into a buffer of nBufLen slots, converting both counts to bytes
    /// at 8 per pointer. For example, nBufLen 4 and nCount 3 give a destination size of 32 and a
    /// source size of 24. A count of zero or less copies nothing.
    /// </summary>
    internal unsafe static void uze(AcGeCurve3d** pDest, int nBufLen, AcGeCurve3d** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            // The same-buffer case goes through uzg, whose memmove copes with source and
            // destination overlapping.
            if (bSameBuffer)
            {
                uzg((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
            else
            {
                uzh((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
        }
    }

    /// <summary>
    /// Same copy rule as uze, applied to surface pointers.
    /// </summary>
    internal unsafe static void uzf(AcGeSurface** pDest, int nBufLen, AcGeSurface** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uzg((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
            else
            {
                uzh((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
        }
    }

    /// <summary>
    /// Checked copy in the style of memmove_s. It returns 0 on success, 22 (EINVAL) for a null
    /// pointer, or 34 (ERANGE) when the destination is too small, and stores the same code in
    /// errno.
    /// </summary>
    internal unsafe static int uzg(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-byte copy succeeds before the pointers are checked, so null pointers are accepted
        // when there is nothing to move.
        if (_SourceSize == 0u)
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
        // Sizes are compared in bytes. For example, a 16-byte destination with a 24-byte source
        // fails here and nothing is copied.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // Reached only after both pointers are non-null and the destination is at least as large
        // as the source.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Sets the managed callback held by the GCHandle whose value sits in the slot; the slot must
    /// already hold a live handle from uzu.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static aml* uzs(aml* handle, ActionsToEvaluateCallback target)
    {
        // The first 8 bytes of the slot hold the handle's IntPtr value, and converting that value
        // back recovers the same GCHandle.
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Assigning Target swaps the referenced object in place, so the slot value and any native
        // copy of it stay valid.
        gCHandle.Target = target;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void uzt(aml* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        // The slot is zeroed right after the free so later code sees it as empty rather than
        // holding a dead handle value.
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static aml* uzu(aml* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static amm* uzv(amm* handle, AssocEvaluationCallback target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void uzw(amm* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static amm* uzx(amm* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Reads the first 8 bytes of the storage as a value and forwards it to vai only when it is
    /// non-zero; an all-zero storage is left alone.
    /// </summary>
    internal unsafe static void vae(std.aot* storage)
    {
        ulong value = (ulong)(*(long*)storage);
        if (value != 0L)
        {
            vai((std.aou*)storage, value);
        }
    }

    /// <summary>
    /// Same zero guard as vae, forwarding to vaj.
    /// </summary>
    internal unsafe static void vaf(std.aos* storage)
    {
        ulong value = (ulong)(*(long*)storage);
        if (value != 0L)
        {
            vaj((std.aov*)storage, value);
        }
    }

    /// <summary>
    /// Same zero guard as vae, forwarding to vak.
    /// </summary>
    internal unsafe static void vag(std.aor* storage)
    {
        ulong value = (ulong)(*(long*)storage);
        if (value != 0L)
        {
            vak((std.aow*)storage, value);
        }
    }

    /// <summary>
    /// Same zero guard as vae, forwarding to vam.
    /// </summary>
    internal unsafe static void vah(std.aoq* storage)
    {
        ulong value = (ulong)(*(long*)storage);
        if (value != 0L)
        {
            vam((std.aox*)storage, value);
        }
    }

    /// <summary>
    /// Copies AcDbGeomRef pointers under the same rules as uze: sizes at 8 bytes per entry, nothing
    /// done for a count of zero or less, and vav for the same-buffer case.
    /// </summary>
    internal unsafe static void vas(AcDbGeomRef** pDest, int nBufLen, AcDbGeomRef** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                vav((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
            else
            {
                vaw((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
        }
    }

    /// <summary>
    /// Same checks and return codes as uzg: 0, 22 or 34, with errno set to match on failure.
    /// </summary>
    internal unsafe static int vav(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0u)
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
    /// Copies evaluation-callback pointers under the same rules as uze, using vba for the
    /// same-buffer case.
    /// </summary>
    internal unsafe static void vaz(AcDbAssocEvaluationCallback** pDest, int nBufLen, AcDbAssocEvaluationCallback** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                vba((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
            else
            {
                vbb((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
        }
    }

    /// <summary>
    /// Same checks and return codes as uzg.
    /// </summary>
    internal unsafe static int vba(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0u)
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
    /// Forwards the instance unchanged to vbu.
    /// </summary>
    internal unsafe static void vbq(apd* instance)
    {
        vbu(instance);
    }

    internal unsafe static void vbr(ape* instance)
    {
        vbw(instance);
    }

    internal unsafe static void vbt(apf* instance)
    {
        vbx(instance);
    }

    /// <summary>
    /// Same zero guard as vae, forwarding to vce.
    /// </summary>
    internal unsafe static void vcc(std.aph* storage)
    {
        ulong value = (ulong)(*(long*)storage);
        if (value != 0L)
        {
            vce((std.api*)storage, value);
        }
    }

    /// <summary>
    /// Reinterprets the pointer as xv* before forwarding, so both types must share the layout vcu
    /// expects.
    /// </summary>
    internal unsafe static void vcs(AcMgAssocPersSubentId* instance)
    {
        vcu((xv*)instance);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static acj* vcy(acj* handle, AssocPersSubentityId target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void vcz(acj* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static acj* vda(acj* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Reinterprets the pointer as xt* and forwards it to vdg.
    /// </summary>
    internal unsafe static void vde(AcMgAssocPersSubentIdPE* instance)
    {
        vdg((xt*)instance);
    }

    /// <summary>
    /// Empty body; the native protocol-extension instance is left untouched.
    /// </summary>
    internal unsafe static void vdj(AcDbAssocPersSubentIdPE* instance)
    {
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static aci* vdl(aci* handle, AssocPersSubentityIdPE target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void vdm(aci* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static aci* vdo(aci* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Same zero guard as vae, forwarding to veb.
    /// </summary>
    internal unsafe static void vdw(std.apl* storage)
    {
        ulong value = (ulong)(*(long*)storage);
        if (value != 0L)
        {
            veb((std.apm*)storage, value);
        }
    }

    /// <summary>
    /// Placement form of delete with an empty body, so nothing is freed and the storage stays with
    /// whoever supplied it.
    /// </summary>
    internal unsafe static void delete(void* memory, void* place, ae.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Reinterprets the pointer as xl* and forwards it to vek.
    /// </summary>
    internal unsafe static void vei(AcMgAssocValueProviderPE* instance)
    {
        vek((xl*)instance);
    }

    internal unsafe static void ven(AcDbAssocValueProviderPE* instance)
    {
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ace* vep(ace* handle, AssocValueProviderPE target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void veq(ace* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static ace* vet(ace* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static amo* vez(amo* handle, AssocVariableCallback target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void vfa(amo* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static amo* vfb(amo* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Calls vfi only when the first 8 bytes of the object are non-zero.
    /// </summary>
    internal unsafe static void vff(apn* pointer)
    {
        if (*(long*)pointer != 0L)
        {
            vfi((app*)pointer);
        }
    }

    /// <summary>
    /// Same non-zero guard as vff, forwarding to vfp.
    /// </summary>
    internal unsafe static void vfk(apr* pointer)
    {
        if (*(long*)pointer != 0L)
        {
            vfp((aps*)pointer);
        }
    }

    internal unsafe static void vfy(std.apt* instance)
    {
    }

    internal unsafe static void vfz(std._Ref_count_base* instance)
    {
    }

    internal static void vgd()
    {
    }

    internal unsafe static void vge(UnmanagedBlockInsertionPointsReactor* instance)
    {
    }

    internal unsafe static void vgf(AcDbBlockInsertionPoints* instance)
    {
    }

    internal unsafe static void vgg(AcRxProtocolReactor* instance)
    {
    }

    /// <summary>
    /// Bridges the native block insertion-points query to the managed
    /// BlockTableRecord.BlockInsertionPoints event by wrapping the block record, the point array
    /// and the direction array, then raising the event.
    /// </summary>
    internal unsafe static Acad.ErrorStatus vgj(UnmanagedBlockInsertionPointsReactor* reactor, AcDbBlockTableRecord* pBlock, AcDbBlockReference* pBlkRef, gj* insPts, hj* alignDirs)
    {
        IntPtr intPtr = new IntPtr(pBlock);
        BlockTableRecord blockTableRecord = new BlockTableRecord(intPtr, false);
        IntPtr intPtr2 = new IntPtr(insPts);
        // The point collection wraps the native insPts pointer, so handlers read the same storage
        // the native caller passed in.
        Point3dCollection point3dCollection = new Point3dCollection(intPtr2, false);
        Vector3dCollection vector3dCollection = rym(alignDirs, 0L);
        BlockInsertionPointsEventArgs blockInsertionPointsEventArgs = new BlockInsertionPointsEventArgs(blockTableRecord, point3dCollection, vector3dCollection);
        // The event is static, so the sender is null and handlers take the block from the event
        // args.
        BlockTableRecord.raise_BlockInsertionPoints(null, blockInsertionPointsEventArgs);
        // Always reports status 0, whatever handlers did.
        return (Acad.ErrorStatus)0;
    }

    internal unsafe static void vgu(AcConstrainedImplicitPoint** pDest, int nBufLen, AcConstrainedImplicitPoint** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                vgv((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
            else
            {
                vgw((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
        }
    }

    internal unsafe static int vgv(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0u)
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
    /// Returns a null icon handle, so no icon is supplied for this snap mode.
    /// </summary>
    internal unsafe static HICON__* vgx(AcDbCustomOsnapMode2* instance)
    {
        return (HICON__*)0;
    }

    internal unsafe static HICON__* vgy(AcDbCustomOsnapMode2* instance)
    {
        return (HICON__*)0;
    }

    internal unsafe static void vhg(AcDbCustomOsnapInfo* instance)
    {
    }

    /// <summary>
    /// Returns the handle's target cast to CustomObjectSnapMode; a null target yields null, and an
    /// object of another type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static CustomObjectSnapMode vhw(apy* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (CustomObjectSnapMode)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static apy* vhx(apy* handle, CustomObjectSnapMode target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void vhy(apy* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static apy* vhz(apy* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Reads the AddObjectSnapInfo target with the same cast rules as vhw.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static AddObjectSnapInfo via(apz* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (AddObjectSnapInfo)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void vib(apz* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Reinterprets the pointer as zd* and forwards it to vin.
    /// </summary>
    internal unsafe static void vig(AcMgDataAdapter* instance)
    {
        vin((zd*)instance);
    }

    internal unsafe static void vij(AcMgDataAdapterProvider* instance)
    {
        vil((zb*)instance);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static adl* vis(adl* handle, DataAdapterProvider target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void vit(adl* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static adm* viu(adm* handle, DataAdapter target)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = target;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void viv(adm* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static adl* viw(adl* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static adm* vix(adm* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)handle = (long)intPtr.ToPointer();
        return handle;
    }

    /// <summary>
    /// Frees the pinned handle made by vje and zeroes the slot.
    /// </summary>
    internal unsafe static void vjd(abw* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Unlike the other allocators, this pins a boxed integer 0 and stores the value with ToInt64;
    /// the stored number is still the handle's value.
    /// </summary>
    internal unsafe static abw* vje(abw* handle)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(0, GCHandleType.Pinned);
        *(long*)handle = intPtr.ToInt64();
        return handle;
    }

    /// <summary>
    /// Copies graph-node pointers under the same rules as uze, using vjh for the same-buffer case.
    /// </summary>
    internal unsafe static void vjg(AcDbGraphNode** pDest, int nBufLen, AcDbGraphNode** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                vjh((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
            else
            {
                vji((void*)pDest, (ulong)nBufLen * 8u, (void*)pSource, (ulong)nCount * 8u);
            }
        }
    }

    internal unsafe static void delete(void* memory, void* place, ac.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Builds a TimeSpan from abvi's day count and abvh's milliseconds, splitting the milliseconds
    /// into hours, minutes, seconds and milliseconds with integer division.
    /// </summary>
    internal unsafe static TimeSpan AcDbDateToTimeSpan(AcDbDate* input)
    {
        int milliseconds = abvh(input);
        int hours = milliseconds / 3600000;
        // For example, 5025678 ms gives 1 hour; (5025678 - 3600000) / 60000 gives 23 minutes;
        // (5025678 - 83 × 60000) / 1000 gives 45 seconds; and 5025678 - 5025000 leaves 678 ms.
        TimeSpan result = new TimeSpan(abvi(input), hours, (milliseconds - hours * 3600000) / 60000, (milliseconds - milliseconds / 60000 * 60000) / 1000, milliseconds - milliseconds / 1000 * 1000);
        return result;
    }

    /// <summary>
    /// Same checks and return codes as uzg.
    /// </summary>
    internal unsafe static int vjh(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0u)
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
    /// This callback and the following ones that take an AcRxEventReactor have empty bodies, so
    /// each returns at once and ignores its arguments.
    /// </summary>
    internal unsafe static void vjj(AcRxEventReactor* reactor, AcDbDatabase* database, char* fileName)
    {
    }

    internal unsafe static void vjk(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjl(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjm(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjn(AcRxEventReactor* reactor, AcDbDatabase* database, char* fileName)
    {
    }

    internal unsafe static void vjo(AcRxEventReactor* reactor, AcDbDatabase* database, char* fileName)
    {
    }

    internal unsafe static void vjp(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjq(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjr(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjs(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjt(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vju(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjv(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    /// <summary>
    /// Two overloads share this name and differ only by the third parameter: a name string or a
    /// transform matrix.
    /// </summary>
    internal unsafe static void vjw(AcRxEventReactor* reactor, AcDbDatabase* database, char* name, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vjw(AcRxEventReactor* reactor, AcDbDatabase* database, AcGeMatrix3d* transform, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vjx(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbIdMapping* idMap, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vjy(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vjz(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vka(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    /// <summary>
    /// Three overloads of vkb differ by their trailing parameter: a point array, an object id, or
    /// none.
    /// </summary>
    internal unsafe static void vkb(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbDatabase* otherDatabase, AcGePoint3d** point)
    {
    }

    internal unsafe static void vkb(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbDatabase* otherDatabase, AcDbObjectId objectId)
    {
    }

    internal unsafe static void vkb(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vkc(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbIdMapping* idMap, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vkd(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vke(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vkf(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbIdMapping* idMap)
    {
    }

    internal unsafe static void vkg(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbIdMapping* idMap)
    {
    }

    internal unsafe static void vkh(AcRxEventReactor* reactor, AcDbIdMapping* idMap, Acad.ErrorStatus* status)
    {
    }

    internal unsafe static void vki(AcRxEventReactor* reactor, AcDbIdMapping* idMap)
    {
    }

    internal unsafe static void vkj(AcRxEventReactor* reactor, AcDbIdMapping* idMap)
    {
    }

    internal unsafe static void vkk(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vkl(AcRxEventReactor* reactor, AcDbDatabase* database, char* name, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vkm(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vkn(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vko(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vkp(AcRxEventReactor* reactor, AcDbObjectId firstId, AcDbObjectId secondId)
    {
    }

    internal unsafe static void vkq(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbObjectId objectId, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vkr(AcRxEventReactor* reactor, AcDbDatabase* database, char* name, AcDbDatabase* otherDatabase)
    {
    }

    internal unsafe static void vks(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vkt(AcRxEventReactor* reactor, AcDbDatabase* database)
    {
    }

    internal unsafe static void vku(AcRxEventReactor* reactor, AcDbDatabase* database, int index, AcDbObjectId objectId)
    {
    }

    internal unsafe static void vkv(AcRxEventReactor* reactor, AcDbDatabase* database, int index, char* name)
    {
    }

    internal unsafe static void vkw(AcRxEventReactor* reactor, AcDbDatabase* database, int index, char* name)
    {
    }

    internal unsafe static void vkx(AcRxEventReactor* reactor, AcDbDatabase* database, int index, AcDbObjectId objectId)
    {
    }

    internal unsafe static void vky(AcRxEventReactor* reactor, int index, AcDbObjectId objectId, char* name)
    {
    }

    internal unsafe static void vkz(AcRxEventReactor* reactor, AcDbDatabase* database, int index, AcDbObjectId objectId)
    {
    }

    internal unsafe static void vla(AcRxEventReactor* reactor, AcDbDatabase* database, int index, AcDbObjectId objectId)
    {
    }

    /// <summary>
    /// Because the body is empty, the value behind skip is never written and stays whatever the
    /// caller set.
    /// </summary>
    internal unsafe static void vlb(AcRxEventReactor* reactor, AcDbDatabase* database, AcXrefSubCommand subCommand, fe* objectIds, char** names, char** paths, bool* skip)
    {
    }

    internal unsafe static void vlc(AcRxEventReactor* reactor, AcDbDatabase* database, AcXrefSubCommand subCommand, fe* objectIds, char** names, char** paths)
    {
    }

    internal unsafe static void vld(AcRxEventReactor* reactor, AcDbDatabase* database, AcXrefSubCommand subCommand, fe* objectIds, char** names, char** paths)
    {
    }

    internal unsafe static void vle(AcRxEventReactor* reactor, AcDbDatabase* database, AcDbObjectId objectId)
    {
    }

    /// <summary>
    /// Sets flag bits in the mask stored in the first 8 bytes of the impl; bits that are already
    /// set stay set.
    /// </summary>
    internal unsafe static void vlg(CUnmgdDatabaseEventImpl* impl, long flag)
    {
        *(long*)impl = *(long*)impl | flag;
    }

    /// <summary>
    /// Clears the given bits and returns true only when no bits remain. For example, a mask of
    /// 0b101 cleared by 0b100 leaves 0b001 and returns false; clearing 0b001 next leaves 0 and
    /// returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool vlh(CUnmgdDatabaseEventImpl* impl, long flag)
    {
        *(long*)impl = *(long*)impl & ~flag;
        return *(long*)impl == 0L;
    }

    /// <summary>
    /// Raises the managed xref-attach-aborted event for the native database, passing
    /// EventArgs.Empty.
    /// </summary>
    internal unsafe static void vlm(AcDbDatabase* pFrom)
    {
        // When no handler is registered, nothing happens and no managed Database wrapper is
        // created.
        if (CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent != null)
        {
            System.EventArgs empty = System.EventArgs.Empty;
            IntPtr intPtr = new IntPtr(pFrom);
            // The sender is a managed Database created over the native pFrom pointer.
            Database sender = Database.Create(intPtr, false);
            CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent(sender, empty);
        }
    }
}
