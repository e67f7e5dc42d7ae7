/*
 * Runtime support for a module that mixes native and managed code: load-time initialization,
 * domain-unload teardown, a reference-counted lock, exit-callback lists, GCHandle slots held in
 * native memory, and a bounds-checked memory copy. Initialize raises the instance count in oex and
 * runs wut. If that fails, it rolls back through Cleanup and throws ModuleLoadException with the
 * last message stored in the support block. DomainUnload and Cleanup share the same
 * decrement-then-run-exit-callbacks path. The root and message helpers all store a GCHandle as a
 * 64-bit value at the start of native storage, and several render-monitor callbacks return fixed
 * answers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Security;
using System.Threading;

internal static partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the module's lifetime,
    /// so native code can hold pointers to them.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializedFlag;

    [FixedAddressValueType]
    internal static vc.cppcli.modopts.Progress vtablesProgress;

    [FixedAddressValueType]
    internal static vc.cppcli.modopts.Progress nativeProgress;

    /// <summary>
    /// initializedFlag and uninitializedFlag gate DomainUnload: teardown runs only while
    /// initializedFlag is nonzero and uninitializedFlag is still 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int initializedFlag;

    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static vc.cppcli.modopts.Progress perProcessProgress;

    [FixedAddressValueType]
    internal static vc.cppcli.modopts.Progress perAppDomainProgress;

    /// <summary>
    /// Together with __onexitbegin_app_domain this bounds the per-domain exit list that
    /// _initatexit_app_domain sets up; equal begin and end mean the list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal unsafe static void* lockHandle;

    /// <summary>
    /// Counts InitializeLock calls not yet matched by ReleaseLock; AddLockRef resets it to 0
    /// whenever it creates a new lock object.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Capacity of the per-domain exit list, counted in entries rather than bytes.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Both _initatexit methods store their list start only in the encoded form this returns.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void delete(void* pointer, ulong size);

    /// <summary>
    /// The CRT memmove handles overlapping ranges, which is why MoveMemorySafe can serve the
    /// same-buffer copy.
    /// </summary>
    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memmove(void* destination, void* source, ulong count);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int* _errno();

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void delete(void* pointer);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static aul* CreateRoot(aul* root)
    {
        IntPtr _target = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)root = (long)_target;
        return root;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OnProgress(RenderProgressMonitor* monitor, AcGsRenderProgressMonitor.Phase phase, float progress, int current, int total, float elapsed, int pass)
    {
        return ((bool)false);
    }

    internal unsafe static void OnTile(RenderProgressMonitor* monitor, int x, int y, int width, int height, byte* pixels)
    {
    }

    internal unsafe static void OnStatusChanged(RenderProgressMonitor* monitor, AcGsRenderProgressMonitor.RenderingStatus status)
    {
    }

    internal unsafe static void SetStatistics(RenderProgressMonitor* monitor, AcGsRenderStatistics* statistics)
    {
    }

    /// <summary>
    /// Copies nCount model pointers into a buffer of nBufLen slots, converting counts to bytes at 8
    /// per pointer, so nCount 3 gives 24 bytes. Copies within one buffer go through MoveMemorySafe;
    /// otherwise wtd receives the same sizes. Nothing is copied when nCount is 0 or negative.
    /// </summary>
    internal unsafe static void CopyModels(AcGsModel** pDest, int nBufLen, AcGsModel** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if ((nCount) > (0))
        {
            if ((bSameBuffer))
            {
                MoveMemorySafe((void*)pDest, (ulong)nBufLen * 8ul, (void*)pSource, (ulong)nCount * 8ul);
            }
            else
            {
                wtd((void*)pDest, (ulong)nBufLen * 8ul, (void*)pSource, (ulong)nCount * 8ul);
            }
        }
    }

    internal unsafe static int MoveMemorySafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-length request succeeds before the pointer checks, so null pointers are accepted
        // when there is nothing to copy.
        if (_SourceSize == 0ul)
        {
            return 0;
        }
        else if (_Destination == null)
        {
            *_errno() = 22;
            // On a null pointer, errno and the return value are both set to 22 and the CRT
            // invalid-parameter handler runs before returning.
            _invalid_parameter_noinfo();
            return 22;
        }
        else if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        else if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // Reached only with both pointers non-null and room for _SourceSize bytes; a 16-byte
        // destination with a 24-byte source returns 34 above without copying.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsAborted(AcGsRenderProgressMonitor* monitor)
    {
        return ((bool)false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEnabled(AcGsRenderProgressMonitor* monitor)
    {
        return ((bool)true);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPaused(AcGsRenderProgressMonitor* monitor)
    {
        return ((bool)false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsRestarted(AcGsRenderProgressMonitor* monitor)
    {
        return ((bool)false);
    }

    internal unsafe static AcGsDCPoint* AsPoint(AcGsDCPoint* point)
    {
        return (AcGsDCPoint*)(((void*)point));
    }

    [SecuritySafeCritical]
    internal unsafe static Autodesk.AutoCAD.DatabaseServices.Internal.DrawingCompare GetRootTarget(auu* root)
    {
        IntPtr _handle = new IntPtr(*(long*)root);
        GCHandle _gch = ((GCHandle)(_handle));
        return ((Autodesk.AutoCAD.DatabaseServices.Internal.DrawingCompare)(_gch.Target));
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void DestroyRoot(auu* root)
    {
        IntPtr _handle = new IntPtr(*(long*)root);
        GCHandle _gch = ((GCHandle)(_handle));
        _gch.Free();
        *(long*)root = 0L;
    }

    [SpecialName]
    internal unsafe static auu* CopyRoot(auu* root, auu* source)
    {
        IntPtr _target;
        IntPtr _handle = new IntPtr(*(long*)source);
        GCHandle _gch = ((GCHandle)(_handle));
        _target = ((IntPtr)(GCHandle.Alloc(_gch.Target)));
        *(long*)root = (long)_target;
        return root;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static auu* CreateRoot(auu* root)
    {
        IntPtr _target = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)root = (long)_target;
        return root;
    }

    [SecuritySafeCritical]
    internal unsafe static Autodesk.AutoCAD.DatabaseServices.Internal.DrawingCompare ToRootTarget(auu* root)
    {
        IntPtr _handle = new IntPtr(*(long*)root);
        GCHandle _gch = ((GCHandle)(_handle));
        return ((Autodesk.AutoCAD.DatabaseServices.Internal.DrawingCompare)(_gch.Target));
    }

    /// <summary>
    /// The empty body means this placement overload releases no memory.
    /// </summary>
    internal unsafe static void delete(void* pointer, void* place, __clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Carries both the exception that stopped loading and the one raised while rolling back, so
    /// neither is lost; Cleanup uses it.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new vc.cppcli.modopts.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new vc.cppcli.modopts.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new vc.cppcli.modopts.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// InitializeUninitializer uses this to hook DomainUnload to the unload events.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        vc.cppcli.modopts.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        switch (__scrt_native_dllmain_reason)
        {
            case 0:
            case 1:
                return false;
            default:
                return true;
        }
    }

    [SecuritySafeCritical]
    internal unsafe static int KeepAlive(void* cookie)
    {
        GC.KeepAlive((object)(System.Int32.MaxValue));
        return ((int)(0));
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // True when wub() holds and oew is clear, or when wuc() holds, ofc is clear and the native
        // startup state is still uninitialized.
        bool _expr = wub() && (!oew);
        return _expr || (wuc() && !ofc && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetStartupFlag()
    {
        return ((bool)oeu);
    }

    /// <summary>
    /// Each Reset method returns one flag or progress marker to its starting value: 0, false or
    /// NotStarted.
    /// </summary>
    internal static void ResetInitialized()
    {
        initializedFlag = 0;
    }

    internal static void ResetUninitialized()
    {
        uninitializedFlag = 0;
    }

    internal static void ResetDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetPerProcessProgress()
    {
        perProcessProgress = vc.cppcli.modopts.Progress.NotStarted;
    }

    internal static void ResetVtablesProgress()
    {
        vtablesProgress = vc.cppcli.modopts.Progress.NotStarted;
    }

    internal static void ResetPerAppDomainProgress()
    {
        perAppDomainProgress = vc.cppcli.modopts.Progress.NotStarted;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = vc.cppcli.modopts.Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal unsafe static void InitializeDefaultDomain(vc.cppcli.modopts.LanguageSupport* support)
    {
        SetMessage((auw*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        wuf();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(vc.cppcli.modopts.LanguageSupport* support)
    {
        // Same pattern for the registration stage; DomainUnload then runs when the unload event
        // fires.
        SetMessage((auw*)support, "The C++ module failed to load during registration for the unload events.\n");
        EventHandler handler = new EventHandler(DomainUnload);
        RegisterModuleUninitializer(handler);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal unsafe static int OnNativeExit(void* cookie)
    {
        _exit_callback();
        oew = false;
        if (oez)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
            oez = false;
        }
        ofc = false;
        return ((int)(0));
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object sender, EventArgs e)
    {
        // Exchange lets teardown run at most once even if several unload events fire, and never
        // while initializedFlag is 0.
        if (!((initializedFlag) == (0)) && ((Interlocked.Exchange(ref uninitializedFlag, 1)) == (0)))
        {
            // Only the call that brings oex to 0 runs wuw after the exit callbacks. With two
            // instances, the first unload takes 2 to 1 and skips wuw.
            bool _last_instance = ((Interlocked.Decrement(ref oex)) == (0));
            RunAppExitCallback();
            if ((_last_instance))
            {
                wuw();
            }
        }
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Cleanup(vc.cppcli.modopts.LanguageSupport* support, Exception innerException)
    {
        // Undoes the increment made in Initialize; any exception here is rethrown with
        // innerException as a nested load exception.
        try
        {
            bool _last_instance = ((Interlocked.Decrement(ref oex)) == (0));
            RunAppExitCallback();
            if ((_last_instance))
            {
                wuw();
            }
        }
        catch (System.Exception __exception_variable_name)
        {
            ThrowNestedModuleLoadException(innerException, __exception_variable_name);
        }
    }

    [SecurityCritical]
    internal unsafe static vc.cppcli.modopts.LanguageSupport* ConstructLanguageSupport(vc.cppcli.modopts.LanguageSupport* support)
    {
        // Creates the message slot that SetMessage and GetMessage need; DestructLanguageSupport
        // frees it.
        CreateMessage((auw*)support);
        return support;
    }

    [SecurityCritical]
    internal unsafe static void DestructLanguageSupport(vc.cppcli.modopts.LanguageSupport* support)
    {
        FreeMessage((auw*)support);
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Initialize(vc.cppcli.modopts.LanguageSupport* support)
    {
        // Records whether oex was raised, so the catch rolls back only a count that was actually
        // incremented.
        bool _incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetMessage((auw*)support, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in a finally inside a constrained region, so nothing can
            // interrupt it between incrementing oex and setting _incremented.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref oex);
                _incremented = true;
            }
            // An exception from wut, or from the steps above, lands in the catch below.
            wut(support);
        }
        catch (Exception innerException)
        {
            if ((_incremented))
            {
                Cleanup(support, innerException);
            }
            // Uses whatever message was last stored in support; later SetMessage calls, such as
            // the one in InitializeDefaultDomain, replace it.
            ThrowModuleLoadException(GetMessage((auw*)support), innerException);
        }
    }

    [SecuritySafeCritical]
    internal unsafe static string GetMessage(auw* message)
    {
        // Message slots share the root layout: a GCHandle stored as a 64-bit value whose target is
        // the string.
        IntPtr _handle = new IntPtr(*(long*)message);
        GCHandle _gch = ((GCHandle)(_handle));
        return ((string)(_gch.Target));
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static auw* SetMessage(auw* message, string t)
    {
        // Replaces the target of the existing handle, so CreateMessage must have run first to put
        // a valid handle in the slot.
        IntPtr _handle = new IntPtr(*(long*)message);
        GCHandle _gch = ((GCHandle)(_handle));
        _gch.Target = ((object)(t));
        return message;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeMessage(auw* message)
    {
        // Frees the handle and zeroes the slot; DestructLanguageSupport calls this.
        IntPtr _handle = new IntPtr(*(long*)message);
        GCHandle _gch = ((GCHandle)(_handle));
        _gch.Free();
        *(long*)message = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static auw* CreateMessage(auw* message)
    {
        IntPtr _target = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)message = (long)_target;
        return message;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static System.ValueType GetLockHandle()
    {
        // Returns the stored handle boxed, or null when lockHandle is unset; SetLockObject clears
        // lockHandle before calling wvi.
        if (lockHandle != null)
        {
            IntPtr _handle = (new IntPtr(lockHandle));
            return ((System.ValueType)(GCHandle.FromIntPtr(_handle)));
        }
        return ((System.ValueType)null);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void SetLockObject(object value)
    {
        lockHandle = null;
        wvi(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return wvj() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockRef()
    {
        // The first reference creates the lock object and restarts the count, so after N
        // InitializeLock calls lockRefCount is N.
        if (!IsLockInitialized())
        {
            SetLockObject(new System.Object());
            lockRefCount = 0;
        }
        lockRefCount = lockRefCount + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockRef()
    {
        // wvk runs when the count reaches 0; two InitializeLock calls need two ReleaseLock calls
        // before that happens.
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0)
        {
            wvk();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        // Locks on the object returned by wvj, so it needs IsLockInitialized to be true; ExitLock
        // uses the same object.
        Monitor.Enter(wvj());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(wvj());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Returns false without entering when no lock object exists; otherwise it blocks until the
        // lock is held and returns true.
        bool _acquired = false;
        if (IsLockInitialized())
        {
            EnterLock();
            _acquired = true;
        }
        return _acquired;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool _acquired = false;
        if (IsLockInitialized())
        {
            ExitLock();
            _acquired = true;
        }
        return _acquired;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        // Takes a reference, then reports whether a lock object now exists.
        AddLockRef();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        RemoveLockRef();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        var _should_initialize = true;
        int _result = 0;
        // The exit list is set up only when the lock is available; otherwise nothing is allocated
        // and 0 is returned.
        if (InitializeLock() == _should_initialize)
        {
            // 256 bytes give 32 function-pointer slots of 8 bytes each, hence ofp = 32; begin
            // equals end, so the list starts empty.
            var _p = Marshal.AllocHGlobal(256);
            ofo = (delegate*<void>*)EncodePointer(_p.ToPointer());
            ofs = ofo;
            ofp = 32ul;
            _result = 1;
        }
        return _result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        var _should_initialize = true;
        // Builds the same 256-byte, 32-entry list, but returns 1 even when the lock is not
        // initialized.
        if (InitializeLock() == _should_initialize)
        {
            var _p = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(_p.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        // Handle of the module that defines ThisModule; ResolveMethod resolves metadata tokens
        // against it.
        return typeof(vc.cppcli.modopts.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        IntPtr methodAddress;
        // The pointer value is taken as a metadata token, truncated to int and resolved in this
        // module, and the method's entry address is returned.
        RuntimeMethodHandle methodHandle = GetModuleHandle().ResolveMethodHandle((int)(nint)methodToken);
        methodAddress = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)methodAddress.ToPointer();
    }
}

namespace vc.cppcli.modopts
{
    internal class ThisPointer
    {
    }
}

namespace std
{
    /// <summary>
    /// Opaque 32-byte native value with sequential layout; managed code names only its first 8
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [UnsafeValueType]
    [NativeCppClass]
    internal unsafe struct NativeValue
    {
        private long value;

        [SpecialName]
        public static unsafe void Assign(NativeValue* target, NativeValue* source) { if (target != null) { Module1.ohf(target, source); } }
    }
}
