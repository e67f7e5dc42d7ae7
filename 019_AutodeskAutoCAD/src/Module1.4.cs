/*
 * Bridges native AutoCAD objects and managed wrappers through raw pointer slots. Each slot's first
 * eight bytes hold either a GCHandle value or a native pointer. For each wrapped type there is
 * usually a trio of helpers: one allocates a handle into the slot, one sets the handle's target,
 * and one frees the handle and zeroes the slot. The intended order is allocate, then assign the
 * target, then free. The file also has thin forwarders that reinterpret a pointer and call a
 * shared routine, copy helpers that turn element counts into byte sizes for checked memmove
 * routines, and owner helpers that release a held native pointer only when it is non-zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Points the slot's handle at the managed SubEntityTraits wrapper and returns the same slot,
    /// so calls can be chained. The slot must already hold a live handle from uhc. After uhb has
    /// zeroed it, converting the zero value to a GCHandle throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe adv* uha(adv* slot, Autodesk.AutoCAD.GraphicsInterface.SubEntityTraits target)
    {
        // Reads the raw 64-bit handle value that uhc stored in the slot's first eight bytes.
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Releases the handle held in the slot. Once it is freed, the managed target is no longer kept
    /// alive by this slot.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void uhb(adv* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        // The slot is zeroed after Free so it no longer carries a stale handle value. A second
        // free, or a later target assignment, then throws on the zero conversion and does not
        // touch a recycled handle.
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Creates a normal (not weak, not pinned) GCHandle with a null target and stores its value in
    /// the slot. The target is supplied later by uha.
    /// </summary>
    [DebuggerStepThrough(), SecuritySafeCritical()]
    internal static unsafe adv* uhc(adv* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Frees the pinned handle that uhj placed in an anr slot and zeroes the slot, following the
    /// same rule as uhb.
    /// </summary>
    internal static unsafe void uhi(anr* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates a pinned handle and stores its 64-bit value in the slot. Unlike uhc, the handle
    /// starts with a boxed int 0 as its target, not null.
    /// </summary>
    internal static unsafe anr* uhj(anr* slot)
    {
        // Alloc takes an object, so the literal 0 is boxed here. The pinned handle then holds that
        // boxed integer in place.
        nint x = (nint)GCHandle.Alloc(0, GCHandleType.Pinned);
        *(long*)slot = x.ToInt64();
        return slot;
    }

    /// <summary>
    /// Reinterprets the viewport pointer as zj* at the same address and hands it to uho.
    /// </summary>
    internal static unsafe void uhm(AcMgViewport* viewport)
    {
        uho((zj*)viewport);
    }

    /// <summary>
    /// Takes a native viewport pointer and does nothing with it.
    /// </summary>
    internal static unsafe void uhr(AcGiViewport* viewport) { }

    /// <summary>
    /// Same pattern as uha, for the Viewport wrapper. It reads the handle from an adp slot, sets
    /// its target and returns the slot. It requires a live handle from uhw.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe adp* uht(adp* slot, Autodesk.AutoCAD.GraphicsInterface.Viewport target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the adp slot's handle and zeroes the slot, so a repeated call throws instead of
    /// freeing twice.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void uhu(adp* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Starts an adp slot with a null-target normal handle, ready for uht.
    /// </summary>
    [DebuggerStepThrough(), SecuritySafeCritical()]
    internal static unsafe adp* uhw(adp* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Returns a null pointer whatever the viewport is, so callers get no contextual colors from
    /// this path.
    /// </summary>
    internal static unsafe AcGiContextualColors* uhx(AcGiViewport* viewport)
    {
        return null;
    }

    /// <summary>
    /// Reports true for every viewport and object id without reading either argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uhz(AcGiViewport* viewport, AcDbObjectId* objectId)
    {
        return true;
    }

    /// <summary>
    /// uib and uic both reinterpret their argument as zr* and call uin, so the two draw types share
    /// one routine.
    /// </summary>
    internal static unsafe void uib(AcMgViewportDraw* draw)
    {
        uin((zr*)draw);
    }

    internal static unsafe void uic(aia* draw)
    {
        uin((zr*)draw);
    }

    /// <summary>
    /// Accepts the viewport draw pointer without acting on it.
    /// </summary>
    internal static unsafe void uip(AcGiViewportDraw* draw) { }

    /// <summary>
    /// Accepts the common draw pointer without acting on it.
    /// </summary>
    internal static unsafe void uiq(AcGiCommonDraw* draw) { }

    /// <summary>
    /// Handle-target setter for ViewportDraw, following the same slot contract as uha. The adt slot
    /// must hold a live handle from uix.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe adt* uis(adt* slot, Autodesk.AutoCAD.GraphicsInterface.ViewportDraw target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the adt handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void uit(adt* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the adt slot's initial null-target handle.
    /// </summary>
    [SecuritySafeCritical(), DebuggerStepThrough()]
    internal static unsafe adt* uix(adt* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Returns false for any common draw pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uiy(AcGiCommonDraw* draw)
    {
        return false;
    }

    /// <summary>
    /// ujn and ujo both reinterpret their argument as zl* and forward to ulf.
    /// </summary>
    internal static unsafe void ujn(AcMgViewportGeometry* geometry)
    {
        ulf((zl*)geometry);
    }

    internal static unsafe void ujo(ahy* geometry)
    {
        ulf((zl*)geometry);
    }

    /// <summary>
    /// This and the following four helpers each cast the outer array wrapper pointer to its nested
    /// Imp type at the same address. Each then calls the matching routine: ujg, uji, ujk, uja or
    /// ujd.
    /// </summary>
    internal static unsafe void ujq(Autodesk.AutoCAD.Geometry.ToConstAcGeUInt32Array* array)
    {
        ujg((Autodesk.AutoCAD.Geometry.ToConstAcGeUInt32Array.Imp*)array);
    }

    internal static unsafe void ujr(Autodesk.AutoCAD.Colors.ToConstAcCmEntityColorArray* array)
    {
        uji((Autodesk.AutoCAD.Colors.ToConstAcCmEntityColorArray.Imp*)array);
    }

    internal static unsafe void ujs(Autodesk.AutoCAD.Colors.ToConstAcCmTransparencyArray* array)
    {
        ujk((Autodesk.AutoCAD.Colors.ToConstAcCmTransparencyArray.Imp*)array);
    }

    internal static unsafe void ujw(Autodesk.AutoCAD.Geometry.ToConstAcGeIntArray* array)
    {
        uja((Autodesk.AutoCAD.Geometry.ToConstAcGeIntArray.Imp*)array);
    }

    internal static unsafe void ujx(Autodesk.AutoCAD.Geometry.ToConstAcGeIntPtrArray* array)
    {
        ujd((Autodesk.AutoCAD.Geometry.ToConstAcGeIntPtrArray.Imp*)array);
    }

    /// <summary>
    /// Frees the pinned handle in an abi slot and writes zero back, mirroring uhi.
    /// </summary>
    internal static unsafe void ulg(abi* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Pins a boxed int 0 and records the handle in an abi slot, as uhj does for anr.
    /// </summary>
    internal static unsafe abi* ulh(abi* slot)
    {
        nint x = (nint)GCHandle.Alloc(0, GCHandleType.Pinned);
        *(long*)slot = x.ToInt64();
        return slot;
    }

    /// <summary>
    /// Same pinned-handle allocation as ulh, but for an abo slot.
    /// </summary>
    internal static unsafe abo* stt(abo* slot)
    {
        nint x = (nint)GCHandle.Alloc(0, GCHandleType.Pinned);
        *(long*)slot = x.ToInt64();
        return slot;
    }

    /// <summary>
    /// Ignores the viewport geometry pointer.
    /// </summary>
    internal static unsafe void ulj(AcGiViewportGeometry* geometry) { }

    /// <summary>
    /// Ignores the geometry pointer.
    /// </summary>
    internal static unsafe void ulk(AcGiGeometry* geometry) { }

    /// <summary>
    /// Sets the target of the handle in an adq slot to the ViewportGeometry wrapper. The handle
    /// comes from ulu.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe adq* ulp(adq* slot, Autodesk.AutoCAD.GraphicsInterface.ViewportGeometry target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the adq handle and clears the slot to zero.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void ulq(adq* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the adq slot's null-target handle.
    /// </summary>
    [DebuggerStepThrough(), SecuritySafeCritical()]
    internal static unsafe adq* ulu(adq* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Copies nCount uint elements into a buffer of nBufLen elements, converting both counts to
    /// bytes at four per element. For example, nBufLen 10 and nCount 3 give a 40-byte destination
    /// and a 12-byte source. A count of zero or less returns early without calling either routine.
    /// </summary>
    internal static unsafe void ulv(uint* pDest, int nBufLen, uint* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // When bSameBuffer is set, source and destination may overlap, so the copy goes
                // through ume, which uses memmove.
                ume((void*)pDest, (ulong)nBufLen * 4UL, (void*)pSource, (ulong)nCount * 4UL);
            }
            else
            {
                // Separate buffers go through umf instead.
                umf((void*)pDest, (ulong)nBufLen * 4UL, (void*)pSource, (ulong)nCount * 4UL);
            }
        }
    }

    /// <summary>
    /// Same as ulv, but for AcCmEntityColor elements, again sized at four bytes each when
    /// converting counts to byte lengths.
    /// </summary>
    internal static unsafe void ulw(AcCmEntityColor* pDest, int nBufLen, AcCmEntityColor* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                ume((void*)pDest, (ulong)nBufLen * 4UL, (void*)pSource, (ulong)nCount * 4UL);
            }
            else
            {
                umf((void*)pDest, (ulong)nBufLen * 4UL, (void*)pSource, (ulong)nCount * 4UL);
            }
        }
    }

    /// <summary>
    /// Returns false for every raster image request without reading its arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ulx(AcGiViewportGeometry* geometry, AcGePoint3d* origin, AcGeVector3d* u, AcGeVector3d* v, AcGeMatrix2d* pixelToDc, AcDbRasterImage* pRasterImage, AcGiImageOrg imageOrg, uint imageWidth, uint imageHeight, short imageColorDepth, [MarshalAs(UnmanagedType.U1)] bool transparency, AcGiViewportGeometry.ImageSource source, AcGeVector3d* unrotatedU, AcGiImageOrg origionalImageOrg, AcGeMatrix2d* unrotatedPixelToDc, uint unrotatedImageWidth, uint unrotatedImageHeight)
    {
        return false;
    }

    /// <summary>
    /// Returns false for every owner-draw extent request.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uly(AcGiViewportGeometry* geometry, AcGePoint3d* minPoint, AcGePoint3d* maxPoint, OwnerDraw3d* ownerDraw)
    {
        return false;
    }

    /// <summary>
    /// Returns false for any curve.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ulz(AcGiGeometry* geometry, AcGeCurve3d* curve)
    {
        return false;
    }

    /// <summary>
    /// Returns true for any GDI draw object, regardless of position or axes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uma(AcGiGeometry* geometry, AcGiGdiDrawObject* drawObject, AcGePoint3d* position, AcGeVector3d* u, AcGeVector3d* v)
    {
        return true;
    }

    /// <summary>
    /// Checked byte copy. It returns 0 on success; otherwise it sets errno, calls
    /// _invalid_parameter_noinfo and returns that errno value. The checks run in order: zero source
    /// size, then null destination, null source and destination too small.
    /// </summary>
    internal static unsafe int ume(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero source size succeeds before any null check, so null pointers are accepted when
        // nothing is copied.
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
        // A source larger than the destination fails without copying. For example, 12 elements
        // into a 10-element uint buffer means 48 bytes against 40, so this returns 34.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove handles overlapping regions, which is why callers choose this path when both
        // pointers point into one buffer.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// umi, umj, umk and uml all reinterpret their traits pointer as aab* and forward to uow.
    /// </summary>
    internal static unsafe void umi(AcMgViewportTraits* traits)
    {
        uow((aab*)traits);
    }

    internal static unsafe void umj(aih* traits)
    {
        uow((aab*)traits);
    }

    internal static unsafe void umk(aig* traits)
    {
        uow((aab*)traits);
    }

    internal static unsafe void uml(aif* traits)
    {
        uow((aab*)traits);
    }

    /// <summary>
    /// Ignores the viewport traits pointer.
    /// </summary>
    internal static unsafe void uoy(AcGiViewportTraits* traits) { }

    /// <summary>
    /// Sets the target of the handle in an ady slot to the ViewportTraits wrapper. It needs a live
    /// handle from upg.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe ady* upc(ady* slot, Autodesk.AutoCAD.GraphicsInterface.ViewportTraits target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the ady handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void upd(ady* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the ady slot's null-target handle.
    /// </summary>
    [SecuritySafeCritical(), DebuggerStepThrough()]
    internal static unsafe ady* upg(ady* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// upj, upk, upl and upm all reinterpret their pointer as aad* and forward to uql.
    /// </summary>
    internal static unsafe void upj(AcMgWebLightTraits* traits)
    {
        uql((aad*)traits);
    }

    internal static unsafe void upk(aik* traits)
    {
        uql((aad*)traits);
    }

    internal static unsafe void upl(aij* traits)
    {
        uql((aad*)traits);
    }

    internal static unsafe void upm(aii* traits)
    {
        uql((aad*)traits);
    }

    /// <summary>
    /// Ignores the web light traits pointer.
    /// </summary>
    internal static unsafe void uqn(AcGiWebLightTraits* traits) { }

    /// <summary>
    /// Sets the target of the handle in an adz slot to the WebLightTraits wrapper. The handle must
    /// come from uqt.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe adz* uqp(adz* slot, Autodesk.AutoCAD.GraphicsInterface.WebLightTraits target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the adz handle and clears the slot.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void uqq(adz* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the adz slot's null-target handle.
    /// </summary>
    [SecuritySafeCritical(), DebuggerStepThrough()]
    internal static unsafe adz* uqt(adz* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// uqv and uqw both reinterpret their argument as zx* and call urh.
    /// </summary>
    internal static unsafe void uqv(AcMgWorldDraw* draw)
    {
        urh((zx*)draw);
    }

    internal static unsafe void uqw(aie* draw)
    {
        urh((zx*)draw);
    }

    /// <summary>
    /// Ignores the world draw pointer.
    /// </summary>
    internal static unsafe void urj(AcGiWorldDraw* draw) { }

    /// <summary>
    /// Sets the target of the handle in an adw slot to the WorldDraw wrapper. It relies on urq
    /// having allocated the handle.
    /// </summary>
    [SecurityCritical(), DebuggerStepThrough()]
    internal static unsafe adw* urm(adw* slot, Autodesk.AutoCAD.GraphicsInterface.WorldDraw target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the adw handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void urn(adw* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the adw slot's null-target handle.
    /// </summary>
    [SecuritySafeCritical(), DebuggerStepThrough()]
    internal static unsafe adw* urq(adw* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// urs and urt both reinterpret their argument as zn* and forward to usy.
    /// </summary>
    internal static unsafe void urs(AcMgWorldGeometry* geometry)
    {
        usy((zn*)geometry);
    }

    internal static unsafe void urt(ahz* geometry)
    {
        usy((zn*)geometry);
    }

    /// <summary>
    /// Ignores the world geometry pointer.
    /// </summary>
    internal static unsafe void uta(AcGiWorldGeometry* geometry) { }

    /// <summary>
    /// Sets the target of the handle in an adr slot to the WorldGeometry wrapper. The handle comes
    /// from utg.
    /// </summary>
    [SecurityCritical(), DebuggerStepThrough()]
    internal static unsafe adr* utc(adr* slot, Autodesk.AutoCAD.GraphicsInterface.WorldGeometry target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the adr handle and clears the slot.
    /// </summary>
    [SecurityCritical(), DebuggerStepThrough()]
    internal static unsafe void utd(adr* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the adr slot's null-target handle.
    /// </summary>
    [SecuritySafeCritical(), DebuggerStepThrough()]
    internal static unsafe adr* utg(adr* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Ignores the world geometry pointer, as uta does.
    /// </summary>
    internal static unsafe void uth(AcGiWorldGeometry* geometry) { }

    /// <summary>
    /// Reads the pointer held in the owner's first eight bytes. Only when it is non-zero does it
    /// pass both the owner, viewed as std.any, and that pointer to utr, so an empty owner is a
    /// no-op.
    /// </summary>
    internal static unsafe void utl(std.anw* owner)
    {
        ulong x = *(ulong*)owner; // pointer as ulong
        if (x != 0UL)
        {
            utr((std.any*)owner, x);
        }
    }

    /// <summary>
    /// If the owner holds a non-zero pointer, treats it as an AcDbFullSubentPath, runs yar on it
    /// and releases its storage. An empty owner does nothing.
    /// </summary>
    internal static unsafe void utm(std.anv* owner)
    {
        ulong x = *(ulong*)owner;
        if (x != 0UL)
        {
            AcDbFullSubentPath* ptr = (AcDbFullSubentPath*)x;
            yar(ptr);
            // The sized delete is given 56 bytes, so the pointer must refer to an object allocated
            // with that size.
            delete((void*)ptr, 56UL);
        }
    }

    /// <summary>
    /// Pointer-array copy. Each element is an eight-byte pointer, so nBufLen 4 and nCount 2 become
    /// a 32-byte destination and a 16-byte source. Overlapping buffers go to uub, others to uuc.
    /// </summary>
    internal static unsafe void utv(AcDb3dProfile** pDest, int nBufLen, AcDb3dProfile** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uub((void*)pDest, (ulong)nBufLen * 8UL, (void*)pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uuc((void*)pDest, (ulong)nBufLen * 8UL, (void*)pSource, (ulong)nCount * 8UL);
            }
        }
    }

    /// <summary>
    /// Same checked copy as ume, with the same order of checks, errno values and zero-size
    /// shortcut.
    /// </summary>
    internal static unsafe int uub(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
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
    /// uut, uuu, uuv and uuw differ only in element type. All copy eight-byte pointers through uvc
    /// when buffers overlap and through uvd otherwise.
    /// </summary>
    internal static unsafe void uut(AcDb3dSolid** pDest, int nBufLen, AcDb3dSolid** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uvc(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uvd(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    internal static unsafe void uuu(AcDbSubentId** pDest, int nBufLen, AcDbSubentId** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uvc(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uvd(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    internal static unsafe void uuv(AcDbLoftProfile** pDest, int nBufLen, AcDbLoftProfile** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uvc(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uvd(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    internal static unsafe void uuw(AcDbEntity** pDest, int nBufLen, AcDbEntity** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uvc(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uvd(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    /// <summary>
    /// Same checked memmove logic as ume. A destination smaller than the source returns 34, and
    /// null pointers return 22 unless the size is zero.
    /// </summary>
    internal static unsafe int uvc(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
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
    /// Reinterprets the callback pointer as ame* and forwards to uvo.
    /// </summary>
    internal static unsafe void uvj(AcMgAutoConstrainEvaluationCallback* callback)
    {
        uvo((ame*)callback);
    }

    /// <summary>
    /// Sets the target of the handle in an amg slot to the AutoConstrainEvaluationCallback wrapper.
    /// The handle comes from uvy.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe amg* uvw(amg* slot, Autodesk.AutoCAD.DatabaseServices.AutoConstrainEvaluationCallback target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the amg handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void uvx(amg* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the amg slot's null-target handle.
    /// </summary>
    [DebuggerStepThrough(), SecuritySafeCritical()]
    internal static unsafe amg* uvy(amg* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Sets the target of the handle in an amh slot to the Assoc2dConstraintCallback wrapper. It
    /// must follow uwb.
    /// </summary>
    [SecurityCritical(), DebuggerStepThrough()]
    internal static unsafe amh* uvz(amh* slot, Autodesk.AutoCAD.DatabaseServices.Assoc2dConstraintCallback target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the amh handle and clears the slot.
    /// </summary>
    [DebuggerStepThrough(), SecurityCritical()]
    internal static unsafe void uwa(amh* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the amh slot's null-target handle.
    /// </summary>
    [DebuggerStepThrough(), SecuritySafeCritical()]
    internal static unsafe amh* uwb(amh* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// uwd, uwe and uwk copy eight-byte pointer arrays. They use uws when bSameBuffer is set and
    /// uwt otherwise, and do nothing when nCount is zero or negative.
    /// </summary>
    internal static unsafe void uwd(AcConstrainedGeometry** pDest, int nBufLen, AcConstrainedGeometry** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uws(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uwt(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    internal static unsafe void uwe(AcConstrainedGeometry** pDest, int nBufLen, AcConstrainedGeometry** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uws(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uwt(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    internal static unsafe void uwk(AcGeomConstraint** pDest, int nBufLen, AcGeomConstraint** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uws(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uwt(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    /// <summary>
    /// Returns false for every constraint without reading it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uwp(AcDbAssoc2dConstraintCallback* callback, AcExplicitConstraint* pConstraint)
    {
        return false;
    }

    /// <summary>
    /// Accepts the callback, constraint and deactivation flag without acting on them.
    /// </summary>
    internal static unsafe void uwq(AcDbAssoc2dConstraintCallback* callback, AcExplicitConstraint* pConstraint, [MarshalAs(UnmanagedType.U1)] bool bDeactivated) { }

    /// <summary>
    /// Same checked memmove logic as ume.
    /// </summary>
    internal static unsafe int uws(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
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
    /// Passes the 64-bit value in the variant's first eight bytes to DeleteEvalVarWithoutContent.
    /// </summary>
    internal static unsafe void uwv(AutoAcDbEvalVariant* variant)
    {
        DeleteEvalVarWithoutContent(*(long*)variant);
    }

    /// <summary>
    /// Pointer-array copy at eight bytes per element, using uxk for overlapping buffers and uxl
    /// otherwise.
    /// </summary>
    internal static unsafe void uxf(AcDbEvalVariant** pDest, int nBufLen, AcDbEvalVariant** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uxk(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uxl(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }

    /// <summary>
    /// Has no overlap flag, so every positive count goes to uxl. Object ids are sized at eight
    /// bytes each.
    /// </summary>
    internal static unsafe void uxi(AcDbObjectId* pDest, int nBufLen, AcDbObjectId* pSource, int nCount)
    {
        if (nCount > 0)
        {
            uxl(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
        }
    }

    /// <summary>
    /// Same checked memmove logic as ume.
    /// </summary>
    internal static unsafe int uxk(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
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
    /// Calls uxy with the owner, viewed as std.aoi, and the held pointer, but only if that pointer
    /// is non-zero.
    /// </summary>
    internal static unsafe void uxr(std.aog* owner)
    {
        ulong x = *(ulong*)owner;
        if (x != 0UL)
        {
            uxy((std.aoi*)owner, x);
        }
    }

    /// <summary>
    /// If the owner holds a non-zero pointer, treats it as AcDbBlendOptions, runs xkm on it and
    /// then frees eight bytes of storage at that address.
    /// </summary>
    internal static unsafe void uyd(std.aoj* owner)
    {
        ulong x = *(ulong*)owner;
        if (x != 0UL)
        {
            AcDbBlendOptions* options = (AcDbBlendOptions*)x;
            xkm(options);
            delete((void*)options, 8UL);
        }
    }

    /// <summary>
    /// Reinterprets the extension pointer as xr* and forwards to uyi.
    /// </summary>
    internal static unsafe void uyg(AcMgAssocDependencyPE* extension)
    {
        uyi((xr*)extension);
    }

    /// <summary>
    /// Ignores the dependency extension pointer.
    /// </summary>
    internal static unsafe void uyl(AcDbAssocDependencyPE* extension) { }

    /// <summary>
    /// Sets the target of the handle in an ach slot to the AssocDependencyPE wrapper. The handle
    /// comes from uyq.
    /// </summary>
    [SecurityCritical(), DebuggerStepThrough()]
    internal static unsafe ach* uyn(ach* slot, Autodesk.AutoCAD.DatabaseServices.AssocDependencyPE target)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Target = target;
        return slot;
    }

    /// <summary>
    /// Frees the ach handle and zeroes the slot.
    /// </summary>
    [SecurityCritical(), DebuggerStepThrough()]
    internal static unsafe void uyo(ach* slot)
    {
        nint x = new IntPtr(*(long*)slot);
        GCHandle h = (GCHandle)x;
        h.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates the ach slot's null-target handle.
    /// </summary>
    [DebuggerStepThrough(), SecuritySafeCritical()]
    internal static unsafe ach* uyq(ach* slot)
    {
        nint x = (nint)GCHandle.Alloc((object)null);
        *(long*)slot = (long)x.ToPointer();
        return slot;
    }

    /// <summary>
    /// Copies eight-byte surface pointers, through uzg when the buffers overlap and through uzh
    /// otherwise. Counts of zero or less copy nothing.
    /// </summary>
    internal static unsafe void uzd(AcGeSurface** pDest, int nBufLen, AcGeSurface** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                uzg(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                uzh(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }
}
