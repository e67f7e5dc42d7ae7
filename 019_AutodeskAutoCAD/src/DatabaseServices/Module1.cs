/*
 * Bridges native pointers and managed objects for the database, graphics and geometry wrappers.
 * Most helpers share one pattern: a native Ref or translator struct holds a GCHandle as a 64-bit
 * value in its first eight bytes. CSharpObjRefCreate allocates an empty handle into that slot, and
 * CppTypeSetCreateImp points it at a managed object. ToManagedType or ToManagedObj read the object
 * back with a cast, and CSharpObjDestroy frees the handle and zeroes the slot, so calls must
 * follow that order. Other members load association body classes from assemblies by name, copy
 * buffers with size checks, and forward overrule calls to overloads taking the native overrule
 * pointer.
 */
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using Autodesk.AutoCAD.Geometry;
using System.Security;

namespace Autodesk.AutoCAD.DatabaseServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the first eight bytes of the struct as a GCHandle value and casts its target. A handle
    /// whose target was never set yields null, and a target of another type throws
    /// InvalidCastException. A slot already zeroed by CSharpObjDestroy makes FromIntPtr throw
    /// before the cast is reached.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DoubleCollection ToManagedType(DoubleCollectionRef* cppType)
    {
        return (DoubleCollection)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    /// <summary>
    /// Performs exactly the same handle lookup and cast as ToManagedType above, with the same null,
    /// wrong-type and zeroed-slot outcomes.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DoubleCollection ToManagedTypeConst(DoubleCollectionRef* cppType)
    {
        return (DoubleCollection)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    internal static unsafe void CppTypeSetDestroy(AcCmTransparency* t)
    {
    }

    /// <summary>
    /// Reinterprets the pointer as the nested Imp type so the call binds to that Destroy overload.
    /// </summary>
    internal static unsafe void CppTypeSetDestroy(ToNonConstAcGeDoubleArray* t)
    {
        Destroy((ToNonConstAcGeDoubleArray.Imp*)t);
    }

    /// <summary>
    /// Frees the handle that CSharpObjRefCreate stored, then writes zero into the slot. After that,
    /// any further destroy or lookup on the same struct hands IntPtr.Zero to FromIntPtr, which
    /// throws rather than reaching the freed handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void CSharpObjDestroy(DoubleCollectionRef* t)
    {
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its value in the struct's first eight
    /// bytes. Once a target is assigned, the handle keeps that object alive until CSharpObjDestroy
    /// frees it. The same pointer is returned so creation can be used inline.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe DoubleCollectionRef* CSharpObjRefCreate(DoubleCollectionRef* t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = value.ToInt64();
        return t;
    }

    /// <summary>
    /// Reinterprets the pointer as IBLBackgroundTraitsNative so the call goes to that overload
    /// instead of back into this one.
    /// </summary>
    internal static unsafe void CppTypeSetDestroy(AcMgIBLBackgroundTraits* t)
    {
        CppTypeSetDestroy((IBLBackgroundTraitsNative*)t);
    }

    internal static unsafe void CppTypeSetDestroy(AcGiIBLBackgroundTraits* t)
    {
    }

    internal static unsafe void CppTypeSetDestroy(AcGiNonEntityTraits* t)
    {
    }

    internal static unsafe void CppTypeSetDestroy(AcGiDrawableTraits* t)
    {
    }

    internal static unsafe void CppTypeSetDestroy(AcGiSubEntityTraits* t)
    {
    }

    /// <summary>
    /// Reuses the handle already stored by CSharpObjRefCreate and only replaces its target, so the
    /// slot value stays the same. CSharpObjRefCreate must therefore run first, and a second call
    /// simply swaps the object the handle keeps alive.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe IBLBackgroundTraitsRef* CppTypeSetCreateImp(IBLBackgroundTraitsRef* cppType, Autodesk.AutoCAD.GraphicsInterface.IBLBackgroundTraits t)
    {
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)cppType));
        gCHandle.Target = t;
        return cppType;
    }

    /// <summary>
    /// Same free-then-zero sequence as the DoubleCollectionRef overload; the slot must not be used
    /// again afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void CSharpObjDestroy(IBLBackgroundTraitsRef* t)
    {
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    /// <summary>
    /// Allocates the empty handle that the CppTypeSetCreateImp overload for this Ref type later
    /// fills.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static IBLBackgroundTraitsRef* CSharpObjRefCreate(IBLBackgroundTraitsRef* t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = intPtr.ToInt64();
        return t;
    }

    internal unsafe static void SetSourceEntityId(AcGiNonEntityTraits* a, AcDbObjectId* id)
    {
    }

    internal unsafe static void SetModelerRenderSource(AcGiNonEntityTraits* a, AcDbEntity* pEntity)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetModelerRendererType(AcGiNonEntityTraits* a)
    {
        return false;
    }

    internal unsafe static double GetLinetypeScale(AcGiNonEntityTraits* a)
    {
        return 0.0;
    }

    internal unsafe static double GetThickness(AcGiNonEntityTraits* a)
    {
        return 0.0;
    }

    internal unsafe static AcDb.LineWeight GetLineWeight(AcGiNonEntityTraits* a)
    {
        return AcDb.LineWeight.kLnWt000;
    }

    internal unsafe static AcGiFillType GetFillType(AcGiNonEntityTraits* a)
    {
        return AcGiFillType.kAcGiFillAlways;
    }

    internal unsafe static ushort GetSelectionMarker(AcGiNonEntityTraits* a)
    {
        return 0;
    }

    internal unsafe static void SetTransparency(AcGiNonEntityTraits* a, AcCmTransparency* transparency)
    {
    }

    internal unsafe static void SetSelectionFlag(AcGiNonEntityTraits* a, [MarshalAs(UnmanagedType.U1)] bool bSelectionflag)
    {
    }

    internal unsafe static void SetMaterial(AcGiNonEntityTraits* a, AcDbObjectId matId)
    {
    }

    internal unsafe static void SetThickness(AcGiNonEntityTraits* a, double thickness)
    {
    }

    internal unsafe static void SetLinetypeScale(AcGiNonEntityTraits* a, double dScale)
    {
    }

    internal unsafe static void SetLineWeight(AcGiNonEntityTraits* a, AcDb.LineWeight lw)
    {
    }

    internal unsafe static void SetFillType(AcGiNonEntityTraits* a, AcGiFillType fillType)
    {
    }

    internal unsafe static void SetSelectionMarker(AcGiNonEntityTraits* a, long markerId)
    {
    }

    internal unsafe static void SetLinetypeId(AcGiNonEntityTraits* a, AcDbObjectId linetypeId)
    {
    }

    internal unsafe static void SetLayerId(AcGiNonEntityTraits* a, AcDbObjectId layerId)
    {
    }

    internal unsafe static void SetColor(AcGiNonEntityTraits* a, AcCmEntityColor* color)
    {
    }

    internal unsafe static void SetColorIndex(AcGiNonEntityTraits* a, ushort color)
    {
    }

    internal unsafe static void SetHighlight(AcGiDrawableTraits* a, byte A_0)
    {
    }

    internal unsafe static AcGiContext* GetDrawContext(AcGiDrawableTraits* a)
    {
        return null;
    }

    internal unsafe static Acad.ErrorStatus SetHighlightProperty(AcGiDrawableTraits* a, AcGiDrawableTraits.HighlightProperty property, AcGiVariant* value)
    {
        return Acad.ErrorStatus.eOk;
    }

    internal unsafe static AcGiSubEntityTraits.SelectionFlags GetSelectionFlags(AcGiDrawableTraits* a)
    {
        return AcGiSubEntityTraits.SelectionFlags.kNoSelectionFlags;
    }

    internal unsafe static Acad.ErrorStatus SetSelectionFlags(AcGiDrawableTraits* a, AcGiSubEntityTraits.SelectionFlags flags)
    {
        return Acad.ErrorStatus.eOk;
    }

    internal unsafe static AcGiLineType GetLineType(AcGiDrawableTraits* a)
    {
        return AcGiLineType.kAcGiLineSolid;
    }

    internal unsafe static void SetLineType(AcGiDrawableTraits* a, AcGiLineType linePattern)
    {
    }

    internal unsafe static void SetLightingObjectId(AcGiDrawableTraits* a, AcDbObjectId* lightId)
    {
    }

    internal unsafe static void PushSelectionId(AcGiSubEntityTraits* a)
    {
    }

    internal unsafe static void PopSelectionId(AcGiSubEntityTraits* a)
    {
    }

    internal unsafe static void SetSelectionGsMark(AcGiSubEntityTraits* a, [MarshalAs(UnmanagedType.U1)] bool A_0, long A_1)
    {
    }

    internal unsafe static AcGiFill* GetFillTraits(AcGiSubEntityTraits* a)
    {
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DoLayerTsfOverride(AcGiSubEntityTraits* a)
    {
        return false;
    }

    internal unsafe static AcGiSubEntityTraits.ShadowFlags GetShadowFlags(AcGiSubEntityTraits* a)
    {
        return AcGiSubEntityTraits.ShadowFlags.kShadowsCastAndReceive;
    }

    internal unsafe static uint GetMetersPerDrawingUnit(AcGiSubEntityTraits* a)
    {
        return 0u;
    }

    internal unsafe static AcGiMapper* GetMaterialMapper(AcGiSubEntityTraits* a)
    {
        return null;
    }

    internal unsafe static AcDb.PlotStyleNameType GetPlotStyleNameType(AcGiSubEntityTraits* a, AcDbObjectId* A_0)
    {
        return AcDb.PlotStyleNameType.kPlotStyleNameByLayer;
    }

    internal unsafe static void SetFillTraits(AcGiSubEntityTraits* a, AcGiFill* pFill)
    {
    }

    internal unsafe static void SetTransparency(AcGiSubEntityTraits* a, AcCmTransparency* transparency)
    {
    }

    internal unsafe static void SetSelectionFlag(AcGiSubEntityTraits* a, [MarshalAs(UnmanagedType.U1)] bool bSelectionflag)
    {
    }

    internal unsafe static Acad.ErrorStatus SetShadowFlags(AcGiSubEntityTraits* a, AcGiSubEntityTraits.ShadowFlags flags)
    {
        return Acad.ErrorStatus.eNotImplementedYet;
    }

    internal unsafe static Acad.ErrorStatus SetMetersPerDrawingUnit(AcGiSubEntityTraits* a, uint flags)
    {
        return Acad.ErrorStatus.eNotImplementedYet;
    }

    internal unsafe static void SetMaterialMapper(AcGiSubEntityTraits* a, AcGiMapper* mapper)
    {
    }

    internal unsafe static void SetMaterial(AcGiSubEntityTraits* a, AcDbObjectId materialId)
    {
    }

    internal unsafe static void SetPlotStyleName(AcGiSubEntityTraits* a, AcDb.PlotStyleNameType A_0, AcDbObjectId* A_1)
    {
    }

    /// <summary>
    /// Reinterprets the pointer as RapidRTRenderSettingsTraitsNative so overload resolution picks
    /// that destroy routine.
    /// </summary>
    internal unsafe static void CppTypeSetDestroy(AcMgRapidRTRenderSettingsTraits* t)
    {
        CppTypeSetDestroy((RapidRTRenderSettingsTraitsNative*)t);
    }

    internal unsafe static void CppTypeSetDestroy(AcGiRapidRTRenderSettingsTraits* t)
    {
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static RapidRTRenderSettingsTraitsRef* CppTypeSetCreateImp(RapidRTRenderSettingsTraitsRef* cppType, Autodesk.AutoCAD.GraphicsInterface.RapidRTRenderSettingsTraits t)
    {
        // Looks up the existing handle from the slot and retargets it without allocating, so the
        // slot must already hold a live handle.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)cppType));
        gCHandle.Target = t;
        return cppType;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void CSharpObjDestroy(RapidRTRenderSettingsTraitsRef* t)
    {
        // Frees the render-settings handle and zeroes the slot so later lookups fail instead of
        // reading a freed handle.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static RapidRTRenderSettingsTraitsRef* CSharpObjRefCreate(RapidRTRenderSettingsTraitsRef* t)
    {
        // Stores an empty handle whose target is assigned later by CppTypeSetCreateImp.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = intPtr.ToInt64();
        return t;
    }

    /// <summary>
    /// Checks run in a fixed order, and a zero source size succeeds before any pointer is tested.
    /// Two null pointers with size 0 therefore return 0. A null destination or source sets errno
    /// and returns 22, and a destination smaller than the source sets errno and returns 34. Sizes
    /// are in bytes, so a 16-byte destination with a 24-byte source returns 34 without copying
    /// anything.
    /// </summary>
    internal unsafe static int memmove_s(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }

        if (_Destination == null)
        {
            *_errno() = 22;
            // The invalid-parameter handler is called after errno is set and before the code is
            // returned.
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

        // Reached only when both pointers are set and the destination holds at least _SourceSize
        // bytes. memmove gives a correct result even when the two ranges overlap.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Converts element counts to byte sizes at eight bytes per ulong. For example, nBufLen 10 and
    /// nCount 3 give an 80-byte destination limit and a 24-byte copy, and a count of zero or less
    /// copies nothing. bSameBuffer selects memmove_s, which tolerates overlapping ranges; otherwise
    /// memcpy_s is used.
    /// </summary>
    internal unsafe static void CopyWordStringToManaged(ulong* pDest, int nBufLen, ulong* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount <= 0)
        {
            return;
        }

        if (bSameBuffer)
        {
            // Each count is widened to ulong before multiplying, so the byte size is computed in
            // 64 bits rather than int.
            memmove_s(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
            return;
        }

        memcpy_s(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
    }

    /// <summary>
    /// Recovers the progress callback object from the handle slot with the same read-and-cast steps
    /// as the other ToManaged helpers.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static IPointCloudExtractionProgressCallback ToManagedObj(PointCloudExtractionCallbackRef* obj)
    {
        return (IPointCloudExtractionProgressCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)obj)).Target;
    }

    [SecuritySafeCritical]
    internal unsafe static IPointCloudExtractionProgressCallback ToManagedObjConst(PointCloudExtractionCallbackRef* obj)
    {
        // Identical lookup to ToManagedObj above.
        return (IPointCloudExtractionProgressCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)obj)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static PointCloudExtractionCallbackRef* CppTypeSetCreateImp(PointCloudExtractionCallbackRef* cppType, Autodesk.AutoCAD.Runtime.IPointCloudExtractionProgressCallback t)
    {
        // Retargets the existing handle at the managed callback; the handle must already exist
        // from CSharpObjRefCreate.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)cppType));
        gCHandle.Target = t;
        return cppType;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void CSharpObjDestroy(PointCloudExtractionCallbackRef* t)
    {
        // Releases the callback handle and zeroes the slot, ending the callback's protection from
        // collection through this handle.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static PointCloudExtractionCallbackRef* CSharpObjRefCreate(PointCloudExtractionCallbackRef* t)
    {
        // Creates the empty handle that CppTypeSetCreateImp fills with the callback.
        IntPtr value = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = value.ToInt64();
        return t;
    }

    internal unsafe static void delete(void* A_0, void* A_1, __clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Hands the arc to the AcGeEntity2d overload by reinterpreting the pointer; the line segment
    /// overload below does the same.
    /// </summary>
    internal unsafe static void CppTypeSetDestroy(AcGeCircArc2d* t)
    {
        CppTypeSetDestroy((AcGeEntity2d*)t);
    }

    internal unsafe static void CppTypeSetDestroy(AcGeLineSeg2d* t)
    {
        CppTypeSetDestroy((AcGeEntity2d*)t);
    }

    /// <summary>
    /// Treats the first eight bytes of the array as a pointer to its elements and steps eight bytes
    /// per id, so index 3 yields the base address plus 24. The multiply is done in long, but the
    /// index is not compared with the array length, so callers must pass one in range.
    /// </summary>
    internal unsafe static AcDbObjectId* vbref_(AcDbObjectIdArray* a, int A_0)
    {
        return (AcDbObjectId*)(*(long*)a + A_0 * 8L);
    }

    /// <summary>
    /// Returns null for a null pointer. Otherwise new string copies characters up to the first null
    /// character, so the result does not depend on the native buffer afterwards.
    /// </summary>
    internal unsafe static string ToManagedObj(char** _from_object)
    {
        char* ptr = *_from_object;
        if (ptr != null)
        {
            return new string(ptr);
        }

        return null;
    }

    /// <summary>
    /// Deletes the array whose address is stored in the first field of the char_buffer.
    /// </summary>
    internal unsafe static void DestroyCharBuffer(msclr.interop.details.char_buffer* t)
    {
        DeleteArray(*(void**)t);
    }

    /// <summary>
    /// Recovers the auto-constrain callback from the translator's handle slot. The same
    /// read-and-cast pattern serves the 2d constraint, actions-to-evaluate, evaluation, variable
    /// and drawable translators further down.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static AutoConstrainEvaluationCallback ToManagedType(AcAssocEntityCallbackTranslator* cppType)
    {
        return (AutoConstrainEvaluationCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    [SecuritySafeCritical]
    internal unsafe static Assoc2dConstraintCallback ToManagedType(AcAssocEntity2dCallbackTranslator* cppType)
    {
        return (Assoc2dConstraintCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    /// <summary>
    /// Same element-to-byte conversion as the ulong overload, but at four bytes per constraint type
    /// value. For example, nCount 5 copies 20 bytes, checked against nBufLen times 4.
    /// </summary>
    internal unsafe static void CopyWordStringToManaged(AcGeomConstraint.GeomConstraintType* pDest, int nBufLen, AcGeomConstraint.GeomConstraintType* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount <= 0)
        {
            return;
        }

        if (bSameBuffer)
        {
            memmove_s2(pDest, (ulong)nBufLen * 4uL, pSource, (ulong)nCount * 4uL);
            return;
        }

        memcpy_s2(pDest, (ulong)nBufLen * 4uL, pSource, (ulong)nCount * 4uL);
    }

    /// <summary>
    /// Delegates to memmove_s with unchanged arguments, so it has the same check order and return
    /// codes.
    /// </summary>
    internal unsafe static int memmove_s2(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        return memmove_s(_Destination, _DestinationSize, _Source, _SourceSize);
    }

    /// <summary>
    /// Builds an action body from a stored assembly path and class name. When the path no longer
    /// exists, only its file name is kept and passed through NormalizeLoadFilename, so a missing
    /// path ending in Foo.dll is reduced to Foo.dll first. The lookup of className is
    /// case-sensitive. The result is null if CreateInstance finds no such type or the created
    /// object is not an AssocActionBody.
    /// </summary>
    internal static AssocActionBody CreateActionBody(string assemblyLocationName, string className, IntPtr intPtr)
    {
        if (!File.Exists(assemblyLocationName))
        {
            assemblyLocationName = NormalizeLoadFilename(Path.GetFileName(assemblyLocationName));
        }

        Assembly assembly = Assembly.LoadFrom(assemblyLocationName);

        if (null == assembly)
        {
            return null;
        }

        // The native pointer and false become the two constructor arguments. ExactBinding requires
        // a constructor whose parameter types match IntPtr and bool exactly.
        object[] args = [
            intPtr,
            false
        ];

        return assembly.CreateInstance(className, false, BindingFlags.ExactBinding, null, args, null, null) as AssocActionBody;
    }

    /// <summary>
    /// Reinterprets the pointer as AssocActionBodyNative to reach that destroy overload.
    /// </summary>
    internal unsafe static void CppTypeSetDestroy(AcMgAssocActionBody* t)
    {
        CppTypeSetDestroy((AssocActionBodyNative*)t);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static AssocActionBodyRef* CppTypeSetCreateImp(AssocActionBodyRef* cppType, Autodesk.AutoCAD.DatabaseServices.AssocActionBody t)
    {
        // Points the existing handle at the managed action body; the slot value is left unchanged.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)cppType));
        gCHandle.Target = t;
        return cppType;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void CSharpObjDestroy(AssocActionBodyRef* t)
    {
        // Frees the action body handle and zeroes the slot.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static AssocActionBodyRef* CSharpObjRefCreate(AssocActionBodyRef* t)
    {
        // Allocates the empty handle later filled by CppTypeSetCreateImp.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = intPtr.ToInt64();
        return t;
    }

    [SecuritySafeCritical]
    internal unsafe static ActionsToEvaluateCallback ToManagedType(ActionsToEvaluateCallbackTranslator* cppType)
    {
        // Same slot read and cast as the other translators, yielding the actions-to-evaluate
        // callback.
        return (ActionsToEvaluateCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    internal unsafe static uint worldDraw(AcGiDrawable* a, AcGiViewportDraw* A_0)
    {
        return 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool viewportDraw(AcGiDrawable* a, AcDbExtents* A_0)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool viewportDrawLogicalFlags(AcGiDrawable* a, ulong A_0, ulong A_1, [MarshalAs(UnmanagedType.U1)] bool A_2)
    {
        return false;
    }

    internal unsafe static AcGiDrawable.DrawableType isA(AcGiDrawable* a)
    {
        return AcGiDrawable.DrawableType.kGeometry;
    }

    /// <summary>
    /// Follows the same fallback-path, load and exact-constructor steps as CreateActionBody. It
    /// returns null when the type is missing or the created object is not an AssocDependencyBody.
    /// </summary>
    internal static AssocDependencyBody CreateDependencyBody(string assemblyLocationName, string className, IntPtr intPtr)
    {
        if (!File.Exists(assemblyLocationName))
        {
            assemblyLocationName = NormalizeLoadFilename(Path.GetFileName(assemblyLocationName));
        }

        Assembly assembly = Assembly.LoadFrom(assemblyLocationName);

        if (null == assembly)
        {
            return null;
        }

        object[] args = [
            intPtr,
            false
        ];

        return assembly.CreateInstance(className, false, BindingFlags.ExactBinding, null, args, null, null) as AssocDependencyBody;
    }

    /// <summary>
    /// Routes destruction to the AssocDependencyBodyNative overload through a pointer
    /// reinterpretation.
    /// </summary>
    internal unsafe static void CppTypeSetDestroy(AcMgAssocDependencyBody* t)
    {
        CppTypeSetDestroy((AssocDependencyBodyNative*)t);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static AssocDependencyBodyRef* CppTypeSetCreateImp(AssocDependencyBodyRef* cppType, Autodesk.AutoCAD.DatabaseServices.AssocDependencyBody t)
    {
        // Retargets the dependency body handle; it requires a prior CSharpObjRefCreate on the same
        // struct.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)cppType));
        gCHandle.Target = t;
        return cppType;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void CSharpObjDestroy(AssocDependencyBodyRef* t)
    {
        // Frees the dependency body handle and clears the slot to zero.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static AssocDependencyBodyRef* CSharpObjRefCreate(AssocDependencyBodyRef* t)
    {
        // Stores an empty handle for a dependency body yet to be attached.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = intPtr.ToInt64();
        return t;
    }

    /// <summary>
    /// Same construction steps as CreateActionBody, returning null unless the created object is an
    /// AssocDimDependencyBodyBase.
    /// </summary>
    internal static AssocDimDependencyBodyBase CreateDimDependencyBodyBase(string assemblyLocationName, string className, IntPtr intPtr)
    {
        if (!File.Exists(assemblyLocationName))
        {
            assemblyLocationName = NormalizeLoadFilename(Path.GetFileName(assemblyLocationName));
        }

        Assembly assembly = Assembly.LoadFrom(assemblyLocationName);

        if (null == assembly)
        {
            return null;
        }

        object[] args = [
            intPtr,
            false
        ];

        return assembly.CreateInstance(className, false, BindingFlags.ExactBinding, null, args, null, null) as AssocDimDependencyBodyBase;
    }

    internal unsafe static void CppTypeSetDestroy(AcMgAssocDimDependencyBodyBase* t)
    {
        // Reinterprets the pointer so the AssocDimDependencyBodyBaseNative overload performs the
        // destruction.
        CppTypeSetDestroy((AssocDimDependencyBodyBaseNative*)t);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static AssocDimDependencyBodyBaseRef* CppTypeSetCreateImp(AssocDimDependencyBodyBaseRef* cppType, AssocDimDependencyBodyBase t)
    {
        // Assigns the dimensional dependency body as the target of the existing handle.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)cppType));
        gCHandle.Target = t;
        return cppType;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void CSharpObjDestroy(AssocDimDependencyBodyBaseRef* t)
    {
        // Frees the handle and zeroes the slot, as for the other Ref types.
        GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)t));
        gCHandle.Free();
        *(long*)t = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static AssocDimDependencyBodyBaseRef* CSharpObjRefCreate(AssocDimDependencyBodyBaseRef* t)
    {
        // Allocates the empty handle that later holds the dimensional dependency body.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)t = intPtr.ToInt64();
        return t;
    }

    [SecuritySafeCritical]
    internal unsafe static AssocEvaluationCallback ToManagedType(AcAssocEvaluationCallbackTranslator* a)
    {
        return (AssocEvaluationCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)a)).Target;
    }

    /// <summary>
    /// Returns the wrapped native curve. It throws ArgumentNullException both when obj is null and
    /// when it wraps no native object. The cast to object makes the null test a plain reference
    /// comparison that bypasses any overloaded equality operator.
    /// </summary>
    internal static unsafe AcGeCurve3d* ToNative(Curve3d obj)
    {
        if ((object)obj != null && obj.GetImpObj() != null)
        {
            return obj.GetImpObj();
        }

        throw new ArgumentNullException();
    }

    /// <summary>
    /// Same two checks as the Curve3d overload, applied to surfaces.
    /// </summary>
    internal static unsafe AcGeSurface* ToNative(Autodesk.AutoCAD.Geometry.Surface obj)
    {
        if ((object)obj != null && obj.GetImpObj() != null)
        {
            return obj.GetImpObj();
        }

        throw new ArgumentNullException();
    }

    [SecuritySafeCritical]
    internal unsafe static AssocVariableCallback ToManagedType(AcAssocVariableCallbackTranslator* cppType)
    {
        return (AssocVariableCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    [SecuritySafeCritical]
    internal unsafe static Autodesk.AutoCAD.GraphicsInterface.Context ToManagedType(AcGiDrawableTranslator* cppType)
    {
        return (Autodesk.AutoCAD.GraphicsInterface.Context)GCHandle.FromIntPtr(new IntPtr(*(long*)cppType)).Target;
    }

    /// <summary>
    /// Fills b through the overload taking an AcDbDimensionStyleOverrule pointer and returns b
    /// itself, so the caller gets back the slot it supplied. The cast is what routes the call to
    /// that overload; without it this method would call itself.
    /// </summary>
    internal unsafe static AcDbObjectId* getDimstyle(AcMgDimensionStyleOverrule* a, AcDbObjectId* b, AcDbDimension* pSubject)
    {
        getDimstyle((AcDbDimensionStyleOverrule*)a, b, pSubject);
        return b;
    }

    /// <summary>
    /// This and each forwarding method below reinterpret the wrapper pointer as the matching AcDb
    /// overrule type. They pass every other argument through and return that overload's result
    /// unchanged.
    /// </summary>
    internal unsafe static Acad.ErrorStatus setDimstyleData(AcMgDimensionStyleOverrule* a, AcDbDimension* pSubject, AcDbObjectId dimStyleId)
    {
        return setDimstyleData((AcDbDimensionStyleOverrule*)a, pSubject, dimStyleId);
    }

    internal unsafe static Acad.ErrorStatus getDimstyleData(AcMgDimensionStyleOverrule* a, AcDbDimension* pSubject, AcDbDimStyleTableRecord** pRecord)
    {
        return getDimstyleData((AcDbDimensionStyleOverrule*)a, pSubject, pRecord);
    }

    internal unsafe static Acad.ErrorStatus setDimstyleOverrides(AcMgDimensionStyleOverrule* a, AcDbDimension* pSubject, AcDbDimStyleTableRecord* pRecord)
    {
        return setDimstyleOverrides((AcDbDimensionStyleOverrule*)a, pSubject, pRecord);
    }

    internal unsafe static Acad.ErrorStatus setDimstyleOverrides(AcMgDimensionStyleOverrule* a, AcDbDimension* pSubject, AcDbObjectId dimstyleId)
    {
        return setDimstyleOverrides((AcDbDimensionStyleOverrule*)a, pSubject, dimstyleId);
    }

    /// <summary>
    /// Forwards explode to the overload for the AcDb properties overrule pointer.
    /// </summary>
    internal unsafe static void explode(AcMgPropertiesOverrule* a, AcDbEntity* pSubject)
    {
        explode((AcDbPropertiesOverrule*)a, pSubject);
    }

    internal unsafe static Acad.ErrorStatus copyPropertiesFrom(AcMgPropertiesOverrule* a, AcDbObject* pSubject, _GUID* pClsid)
    {
        return copyPropertiesFrom((AcDbPropertiesOverrule*)a, pSubject, pClsid);
    }

    /// <summary>
    /// Nine-argument osnap form, forwarded with the pick point, last point, view transform and
    /// output arrays as given.
    /// </summary>
    internal unsafe static Acad.ErrorStatus getOsnapPoints(AcMgOsnapOverrule* a, AcDbEntity* pSubject, AcDb.OsnapMode osnapMode, long gsSelectionMark, AcGePoint3d* pickPoint, AcGePoint3d* lastPoint, AcGeMatrix3d* viewXform, Point3dArray* snapPoints, IntArray* geomIds)
    {
        return getOsnapPoints((AcDbOsnapOverrule*)a, pSubject, osnapMode, gsSelectionMark, pickPoint, lastPoint, viewXform, snapPoints, geomIds);
    }

    /// <summary>
    /// Adds insertionMat and passes it on to the ten-argument AcDb overload; otherwise identical to
    /// the previous method.
    /// </summary>
    internal unsafe static Acad.ErrorStatus getOsnapPoints(AcMgOsnapOverrule* a, AcDbEntity* pSubject, AcDb.OsnapMode osnapMode, long gsSelectionMark, AcGePoint3d* pickPoint, AcGePoint3d* lastPoint, AcGeMatrix3d* viewXform, Point3dArray* snapPoints, IntArray* geomIds, AcGeMatrix3d* insertionMat)
    {
        return getOsnapPoints((AcDbOsnapOverrule*)a, pSubject, osnapMode, gsSelectionMark, pickPoint, lastPoint, viewXform, snapPoints, geomIds, insertionMat);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsContentEditable(AcMgOsnapOverrule* a, AcDbEntity* pSubject)
    {
        return IsContentEditable((AcDbOsnapOverrule*)a, pSubject);
    }

    /// <summary>
    /// Transform overrule forwards follow; the output pointer pEnt in dragTransformedCopy is passed
    /// through for the AcDb overload to fill.
    /// </summary>
    internal unsafe static Acad.ErrorStatus getTransformedCopy(AcMgTransformOverrule* a, AcDbEntity* pSubject, AcGeMatrix3d* xform)
    {
        return getTransformedCopy((AcDbTransformOverrule*)a, pSubject, xform);
    }

    internal unsafe static Acad.ErrorStatus dragTransformedCopy(AcMgTransformOverrule* a, AcDbEntity* pSubject, AcGeMatrix3d* xform, AcDbEntity** pEnt)
    {
        return dragTransformedCopy((AcDbTransformOverrule*)a, pSubject, xform, pEnt);
    }

    internal unsafe static Acad.ErrorStatus subGetTransformedCopy(AcMgTransformOverrule* a, AcDbEntity* pSubject, VoidPtrArray* entitySet)
    {
        return subGetTransformedCopy((AcDbTransformOverrule*)a, pSubject, entitySet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool isImprintsUsed(AcMgTransformOverrule* a, AcDbEntity* pSubject)
    {
        return isImprintsUsed((AcDbTransformOverrule*)a, pSubject);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool isImprintClippingRequired(AcMgTransformOverrule* a, AcDbEntity* pSubject)
    {
        return isImprintClippingRequired((AcDbTransformOverrule*)a, pSubject);
    }

    internal unsafe static void CppTypeSetDestroy(AcMgGripOverrule* t)
    {
        // Reinterprets the pointer as GripOverruleNative so destruction goes to that overload.
        CppTypeSetDestroy((GripOverruleNative*)t);
    }

    /// <summary>
    /// Point-array form of getGripPoints, filling gripPoints, osnapModes and geomIds through the
    /// AcDb grip overrule overload.
    /// </summary>
    internal unsafe static Acad.ErrorStatus getGripPoints(AcMgGripOverrule* a, AcDbEntity* pSubject, Point3dArray* gripPoints, IntArray* osnapModes, IntArray* geomIds)
    {
        return getGripPoints((AcDbGripOverrule*)a, pSubject, gripPoints, osnapModes, geomIds);
    }

    internal unsafe static Acad.ErrorStatus moveGripPointsAt(AcMgGripOverrule* a, AcDbEntity* pSubject, IntArray* indices, AcGeVector3d* offset)
    {
        return moveGripPointsAt((AcDbGripOverrule*)a, pSubject, indices, offset);
    }

    /// <summary>
    /// Grip-data form of getGripPoints, chosen by the GripDataPtrArray parameter. View size, grip
    /// size, view direction and bit flags pass through unchanged.
    /// </summary>
    internal unsafe static Acad.ErrorStatus getGripPoints(AcMgGripOverrule* a, AcDbEntity* pSubject, GripDataPtrArray* grips, double curViewUnitSize, int gripSize, AcGeVector3d* curViewDir, int bitflags)
    {
        return getGripPoints((AcDbGripOverrule*)a, pSubject, grips, curViewUnitSize, gripSize, curViewDir, bitflags);
    }

    /// <summary>
    /// Grip-data counterpart of moveGripPointsAt, taking the application data array and bit flags
    /// instead of index array.
    /// </summary>
    internal unsafe static Acad.ErrorStatus moveGripPointsAt(AcMgGripOverrule* a, AcDbEntity* pSubject, VoidPtrArray* gripAppData, AcGeVector3d* offset, int bitflags)
    {
        return moveGripPointsAt((AcDbGripOverrule*)a, pSubject, gripAppData, offset, bitflags);
    }

    internal unsafe static Acad.ErrorStatus getStretchPoints(AcMgGripOverrule* a, AcDbEntity* pSubject, Point3dArray* stretchPoints)
    {
        return getStretchPoints((AcDbGripOverrule*)a, pSubject, stretchPoints);
    }
}
