/*
 * Connects native callers to managed code. Static functions take raw pointers, turn wide-character
 * strings into .NET strings, and pass them to the runtime system, the extension loader and the
 * cloud drive interop, writing results back through out-pointers. A second group works on GCHandle
 * values stored as 64-bit words: it resolves them to typed managed objects, copies them into new
 * handles, or frees them and zeroes the slot. Buffer helpers send byte counts to one of two
 * allocators, and Initialize and Terminate share the g_initialized flag, so repeated calls do
 * nothing and teardown runs in the reverse order of setup.
 */
using ATL;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using DesktopConnector;
using DesktopConnectorInterop;
using Microsoft.VisualC;
using Microsoft.Win32;
using std;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Native function imported by its decorated symbol. one calls it with its ho* argument cast to
    /// ej*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??_GTargetRemovedEventHandler@@UAEPAXI@Z", SetLastError = true)]
    internal static extern unsafe void wwh(ej* p0);

    /// <summary>
    /// Native function imported by its decorated symbol. onb calls it with its MgdAppLoadReactor*
    /// argument cast to AcRxDLinkerReactor*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??_GpfnV@@UAEPAXI@Z", SetLastError = true)]
    internal static extern unsafe void xny(AcRxDLinkerReactor* p0);

    /// <summary>
    /// Returns a fixed limit one below long.MaxValue, 9223372036854775806, whatever self points to.
    /// </summary>
    internal static unsafe ulong ogj(bk* self)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Allocates room for *_Capacity plus one 16-bit chars. The count is bumped in place so the
    /// size includes one spare element, then restored before return. Example: capacity 15 becomes
    /// 16 elements, ohb is asked for 32 bytes, and *_Capacity reads 15 again afterwards.
    /// </summary>
    internal static unsafe char* ogk(bm* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity += 1L;
        ulong num = (ulong)(*(long*)_Capacity);
        // Counts above long.MaxValue hand control to ogz before any size is computed, so the
        // doubling below starts from a count that fits in a signed 64-bit value.
        if (num > 9223372036854775807uL)
        {
            ogz();
        }

        // Each char is two bytes, so the element count is doubled to get the byte size passed to
        // ohb.
        void* ptr = ohb(num * 2);
        *(long*)_Capacity += (long)(-1);
        // The caller sees its original capacity, while the returned block holds one element more
        // than that.
        return (char*)ptr;
    }

    /// <summary>
    /// Copies the 64-bit pointer value stored at source into _Obj. Only the pointer is copied, and
    /// source keeps its value.
    /// </summary>
    internal static unsafe void ogl(char** _Obj, char** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    /// <summary>
    /// Empty body; self is not touched.
    /// </summary>
    internal static unsafe void ogp(std.bn._Bxty* self)
    {
    }

    /// <summary>
    /// Empty body; self is not touched.
    /// </summary>
    internal static unsafe void ogq(dx* self)
    {
    }

    /// <summary>
    /// Returns long.MaxValue as a fixed limit, whatever self points to.
    /// </summary>
    internal static unsafe ulong ogu(bb* self)
    {
        return 9223372036854775807uL;
    }

    /// <summary>
    /// Picks an allocator by size: zero bytes, at least 4096 bytes, or anything in between.
    /// </summary>
    internal static unsafe void* ohb(ulong _Bytes)
    {
        // A zero-byte request returns null and allocates nothing, so callers must accept a null
        // block for an empty size.
        if (_Bytes == 0)
        {
            return null;
        }

        // Requests of 4096 bytes or more go to oha. Example: 8192 bytes goes there, while 32 bytes
        // falls through to @new.
        if (_Bytes >= 4096)
        {
            return oha(_Bytes);
        }

        return @new(_Bytes);
    }

    /// <summary>
    /// Byte-sized counterpart of ogk. The capacity is raised by one, used directly as the byte
    /// count, then lowered again. Example: capacity 15 allocates 16 bytes and is left at 15. This
    /// version has no upper-bound check before allocating.
    /// </summary>
    internal static unsafe sbyte* ohc(bl* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity += 1L;
        void* ptr = ohb((ulong)(*(long*)_Capacity));
        *(long*)_Capacity += (long)(-1);
        return (sbyte*)ptr;
    }

    /// <summary>
    /// Copies the pointer stored at source into _Obj; source is unchanged.
    /// </summary>
    internal static unsafe void ohd(sbyte** _Obj, sbyte** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    /// <summary>
    /// Empty body; self is not touched.
    /// </summary>
    internal static unsafe void ohg(std.br._Bxty* self)
    {
    }

    /// <summary>
    /// Empty body; self is not touched.
    /// </summary>
    internal static unsafe void ohh(bq* self)
    {
    }

    /// <summary>
    /// Converts the native path through aiwx to a managed string and asks the drive layer whether
    /// any drive holds it. service is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oho(DCService* service, AcString* fullPath)
    {
        return DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(new string(aiwx(fullPath)));
    }

    /// <summary>
    /// Creates a fresh drive object and returns its availability code directly to the native
    /// caller. service is not read.
    /// </summary>
    internal static unsafe DesktopConnector.ErrorCode ohw(DCService* service)
    {
        return new DesktopConnectorInterop.DesktopConnectorDrive().GetAvailability();
    }

    /// <summary>
    /// Writes the drive's permission value for the path into *perm as a 32-bit integer.
    /// </summary>
    internal static unsafe void oib(DCService* service, AcString* fullPath, uint* perm)
    {
        DesktopConnectorInterop.DesktopConnectorDrive desktopConnectorDrive = new DesktopConnectorInterop.DesktopConnectorDrive();
        // The token handler is attached only for the length of the permissions query, so the drive
        // can request authentication while GetPermissions runs. It is detached again afterwards.
        desktopConnectorDrive.AuthTokenRequired += AcWebServices.Instance.OnTokenRequested;
        string path = new string(aiwx(fullPath));
        *(int*)perm = (int)desktopConnectorDrive.GetPermissions(path);
        desktopConnectorDrive.AuthTokenRequired -= AcWebServices.Instance.OnTokenRequested;
    }

    /// <summary>
    /// Writes the lock state for the path into *state as a 32-bit integer. Unlike oib, no token
    /// handler is attached to this drive object.
    /// </summary>
    internal static unsafe void oic(DCService* service, AcString* fullPath, uint* state)
    {
        DesktopConnectorInterop.DesktopConnectorDrive desktopConnectorDrive = new DesktopConnectorInterop.DesktopConnectorDrive();
        string path = new string(aiwx(fullPath));
        *(int*)state = (int)desktopConnectorDrive.GetFileLockState(path);
    }

    /// <summary>
    /// Creates a folder only when the path belongs to a known drive.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oih(DCService* service, AcString* folderPath)
    {
        DesktopConnectorInterop.DesktopConnectorDrive drive = DesktopConnectorInterop.DesktopConnectorDrive.GetDriveByLocalPath(new string(aiwx(folderPath)));
        // A null drive means no drive maps this local path, and the method reports false without
        // trying anything.
        if ((object)drive != null)
        {
            string path = new string(aiwx(folderPath));
            // The path is converted a second time from the same native string. The drive's own
            // result becomes the return value.
            return drive.CreateFolder(path);
        }

        return false;
    }

    /// <summary>
    /// Deletes a file on the drive that owns the path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oii(DCService* service, AcString* path)
    {
        DesktopConnectorInterop.DesktopConnectorDrive drive = DesktopConnectorInterop.DesktopConnectorDrive.GetDriveByLocalPath(new string(aiwx(path)));
        if ((object)drive != null)
        {
            string path2 = new string(aiwx(path));
            // True only when DeleteFile returns Success. Any other return code, or a path with no
            // matching drive, gives false.
            return drive.DeleteFile(path2) == CollaborationUtils.ReturnCode.Success;
        }

        return false;
    }

    /// <summary>
    /// Passes self straight to ois.
    /// </summary>
    internal static unsafe void oin(ef* self)
    {
        ois(self);
    }

    /// <summary>
    /// Copies the pointer stored at source into _Obj.
    /// </summary>
    internal static unsafe void ojd(em** _Obj, em** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    /// <summary>
    /// Passes both pointers unchanged to ojp.
    /// </summary>
    internal static unsafe void oje(DesktopConnector.ReferencedItem* _Obj, DesktopConnector.ReferencedItem* source)
    {
        ojp(_Obj, source);
    }

    /// <summary>
    /// Returns a fixed constant and ignores self.
    /// </summary>
    internal static unsafe ulong ojk(el* self)
    {
        return 209622091746699450uL;
    }

    /// <summary>
    /// Returns a fixed constant and ignores self.
    /// </summary>
    internal static unsafe ulong ojo(ef* self)
    {
        return 177372539170284150uL;
    }

    /// <summary>
    /// Reads the first pointer-sized field of the converter and returns it as a wide-character
    /// pointer.
    /// </summary>
    internal static unsafe char* okb(StringToWchar* converter)
    {
        return *(char**)converter;
    }

    /// <summary>
    /// Passes str unchanged to okj.
    /// </summary>
    internal static unsafe void oke(AcString* str)
    {
        okj(str);
    }

    /// <summary>
    /// Returns the wide-character pointer from aiwx, the same conversion the drive functions use
    /// before building managed strings.
    /// </summary>
    internal static unsafe char* okl(AcString* str)
    {
        return aiwx(str);
    }

    /// <summary>
    /// Copies the null-terminated wide string into a new managed string. The native buffer is only
    /// read.
    /// </summary>
    internal static unsafe string WcharToString(char* value)
    {
        return new string(value);
    }

    /// <summary>
    /// Returns the same address retyped as std.bl*. Nothing is copied.
    /// </summary>
    internal static unsafe std.bl* okn(bl* self)
    {
        return self;
    }

    /// <summary>
    /// Registers okt with _atexit_m, so okt runs during process-exit cleanup.
    /// </summary>
    internal static unsafe void oks()
    {
        _atexit_m(&okt);
    }

    /// <summary>
    /// Clears the 64-bit id in place and returns the same pointer, so a call can both reset and
    /// pass on the id.
    /// </summary>
    internal static unsafe AcDbObjectId* okv(AcDbObjectId* id)
    {
        *(long*)id = 0L;
        return id;
    }

    /// <summary>
    /// Retypes the reactor pointer and hands it to the imported xny.
    /// </summary>
    internal static unsafe void onb(MgdAppLoadReactor* self)
    {
        xny((AcRxDLinkerReactor*)self);
    }

    /// <summary>
    /// Retypes the pointer to ej* and hands it to the imported wwh.
    /// </summary>
    internal static unsafe void one(ho* self)
    {
        wwh((ej*)self);
    }

    /// <summary>
    /// Retypes the pointer to hp* and forwards it to onz.
    /// </summary>
    internal static unsafe void onf(hf* self)
    {
        onz((hp*)self);
    }

    /// <summary>
    /// Converts the module name to a managed string and forwards it, with the load flag, to the
    /// runtime's module event. reactor is not read.
    /// </summary>
    internal static unsafe void ong(MgdAppLoadReactor* reactor, char* moduleName, [MarshalAs(UnmanagedType.U1)] bool load)
    {
        Autodesk.AutoCAD.Runtime.RuntimeSystem.OnModuleLoadEvent(new string(moduleName), load);
    }

    /// <summary>
    /// Returns 0 whether or not work was done. A second call while initialized does nothing.
    /// </summary>
    internal static int Initialize()
    {
        if (g_initialized)
        {
            return 0;
        }

        // The flag is set before the worker starts, so a nested Initialize reached during startup
        // returns at once.
        g_initialized = true;
        Autodesk.AutoCAD.Runtime.RuntimeSystem.InitializeWorker();
        // Runs after the runtime worker is up; Terminate undoes these two steps in the opposite
        // order.
        AcDbMgdReverseInitialize();
        return 0;
    }

    /// <summary>
    /// Does nothing unless Initialize has run, and also returns 0 on both paths.
    /// </summary>
    internal static int Terminate()
    {
        if (!g_initialized)
        {
            return 0;
        }

        g_initialized = false;
        // Reverse-side teardown comes first, before the runtime worker that Initialize started
        // first is stopped.
        AcDbMgdReverseTerminate();
        Autodesk.AutoCAD.Runtime.RuntimeSystem.TerminateWorker();
        return 0;
    }

    /// <summary>
    /// Loads a managed extension and turns the outcome into a status code: 0 on success, 503 for
    /// any exception.
    /// </summary>
    internal static unsafe Acad.ErrorStatus LoadManagedDll(char* fname)
    {
        try
        {
            string filename;
            // A null native pointer becomes a null managed filename and is passed on to Load
            // rather than rejected here.
            if ((ulong)fname == 0L)
            {
                filename = null;
            }
            else
            {
                filename = new string(fname);
            }

            Autodesk.AutoCAD.Runtime.ExtensionLoader.Load(filename);
            return (Acad.ErrorStatus)0;
        }
        catch (Exception)
        {
            return (Acad.ErrorStatus)503;
        }
    }

    /// <summary>
    /// Converts the filename and asks the extension loader whether it is already loaded.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtensionLoader_IsLoaded(char* pszFilename)
    {
        return Autodesk.AutoCAD.Runtime.ExtensionLoader.IsLoaded(new string(pszFilename));
    }

    /// <summary>
    /// Returns the graphics kernel pointer supplied by the runtime system.
    /// </summary>
    internal static unsafe AcGsGraphicsKernel* getAcGsGraphicsKernel()
    {
        return Autodesk.AutoCAD.Runtime.RuntimeSystem.GetAcGsGraphicsKernel();
    }

    /// <summary>
    /// Returns the graphics configuration pointer supplied by the runtime system.
    /// </summary>
    internal static unsafe AcGsConfig* getAcGsGraphicsConfig()
    {
        return Autodesk.AutoCAD.Runtime.RuntimeSystem.GetAcGsGraphicsConfig();
    }

    /// <summary>
    /// Passes the same address to rkc as both its first and second argument, under two pointer
    /// types.
    /// </summary>
    internal static unsafe void onz(hp* self)
    {
        rkc((abz*)self, (aca*)self);
    }

    /// <summary>
    /// Returns true without reading self. Each bool method from here through qoa follows this same
    /// pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool otn(jm* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ots(jn* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oub(jp* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ouk(jr* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ouu(jt* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ovd(jv* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ovm(jx* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ovw(jz* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool per(mh* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pfi(mm* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pfn(mn* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pfs(mo* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pfx(mp* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pgc(mq* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pgh(mr* self)
    {
        // Fixed true result, self unused.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pgm(ms* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pgr(mt* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pgw(mu* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool phb(mv* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool phg(mw* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool phl(mx* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pkc(no* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pkl(nq* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pku(ns* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pld(nu* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool plm(nw* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool plv(ny* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pme(oa* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pmn(oc* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pnq(oj* self)
    {
        // Fixed true result, self unused.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool poa(ol* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool poj(oo* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pot(os* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ppc(ou* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ppl(ow* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ppu(oy* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pqd(pa* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pqm(pc* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pqv(pf* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pre(ph* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool prn(pj* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool prw(pl* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool psf(pn* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pso(pq* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool psx(ps* self)
    {
        // Fixed true result, self unused.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ptg(pv* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ptp(px* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pua(pz* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool puj(qb* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qnr(vg* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qoa(vi* self)
    {
        // Fixed true result, self unused.
        return true;
    }

    /// <summary>
    /// Duplicates a handle: reads the GCHandle stored at source and allocates a new handle to the
    /// same target object. It stores that handle in target and returns target. The source handle
    /// stays valid, so each of the two handles must be freed on its own.
    /// </summary>
    [SpecialName]
    internal static unsafe yy* qvj(yy* target, yy* source)
    {
        GCHandle gCHandle2 = (GCHandle)(new IntPtr(*(long*)source));
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle2.Target);
        *(long*)target = (long)intPtr.ToPointer();
        return target;
    }

    /// <summary>
    /// Frees the GCHandle stored in the slot and zeroes the slot, so the word no longer refers to a
    /// released handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void rkn(hw* handle)
    {
        ((GCHandle)(new IntPtr(*(long*)handle))).Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Same free-and-zero step as rkn, for the hx slot type.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void rko(hx* handle)
    {
        ((GCHandle)(new IntPtr(*(long*)handle))).Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Passes the stored 64-bit value to rkm only when it is nonzero; a zero slot is skipped.
    /// </summary>
    internal static unsafe void rkw(aes* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num != 0)
        {
            rkm(num);
        }
    }

    /// <summary>
    /// Overwrites the first 64-bit word of self with the value rnh computes from the same address.
    /// </summary>
    internal static unsafe void rkz(hp* self)
    {
        *(long*)self = rnh((aca*)self);
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored word and casts its target to the requested type. A
    /// target of another type makes the cast throw InvalidCastException. This and each following
    /// accessor resolve their handle slot the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MultiModesGripPE rla(acc* handle)
    {
        return (MultiModesGripPE)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe AssocDimDependencyBodyBase rlb(acd* handle)
    {
        return (AssocDimDependencyBodyBase)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe AssocValueProviderPE rlc(ace* handle)
    {
        return (AssocValueProviderPE)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe AssocDependencyBody rld(acf* handle)
    {
        return (AssocDependencyBody)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe AssocActionBody rle(acg* handle)
    {
        return (AssocActionBody)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe AssocDependencyPE rlf(ach* handle)
    {
        return (AssocDependencyPE)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe AssocPersSubentityIdPE rlg(aci* handle)
    {
        return (AssocPersSubentityIdPE)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    /// <summary>
    /// Same handle-to-target cast, for the subentity id type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe AssocPersSubentityId rlh(acj* handle)
    {
        return (AssocPersSubentityId)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe GdiDrawObject rli(ack* handle)
    {
        return (GdiDrawObject)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DimensionStyleOverrule rlj(acl* handle)
    {
        return (DimensionStyleOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ObjectOverrule rlk(acn* handle)
    {
        return (ObjectOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe GeometryOverrule rll(acp* handle)
    {
        return (GeometryOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe VisibilityOverrule rlm(acr* handle)
    {
        return (VisibilityOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe HighlightStateOverrule rln(acu* handle)
    {
        return (HighlightStateOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe HighlightOverrule rlo(acw* handle)
    {
        return (HighlightOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe SubentityOverrule rlp(acy* handle)
    {
        return (SubentityOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe GripOverrule rlq(ada* handle)
    {
        return (GripOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    /// <summary>
    /// Same handle-to-target cast, for the transform overrule type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TransformOverrule rlr(adc* handle)
    {
        return (TransformOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe OsnapOverrule rls(adf* handle)
    {
        return (OsnapOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe PropertiesOverrule rlt(adh* handle)
    {
        return (PropertiesOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DrawableOverrule rlu(adj* handle)
    {
        return (DrawableOverrule)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DataAdapterProvider rlv(adl* handle)
    {
        return (DataAdapterProvider)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DataAdapter rlw(adm* handle)
    {
        return (DataAdapter)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Autodesk.AutoCAD.GraphicsInterface.Glyph rlx(adn* handle)
    {
        return (Autodesk.AutoCAD.GraphicsInterface.Glyph)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ContextualColors rly(ado* handle)
    {
        return (ContextualColors)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    /// <summary>
    /// Same handle-to-target cast, for the graphics-interface viewport type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Autodesk.AutoCAD.GraphicsInterface.Viewport rlz(adp* handle)
    {
        return (Autodesk.AutoCAD.GraphicsInterface.Viewport)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ViewportGeometry rma(adq* handle)
    {
        return (ViewportGeometry)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe WorldGeometry rmb(adr* handle)
    {
        return (WorldGeometry)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ViewportDraw rmc(adt* handle)
    {
        return (ViewportDraw)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }

    /// <summary>
    /// Same handle-to-target cast, for the drawable traits type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DrawableTraits rmd(adu* handle)
    {
        return (DrawableTraits)((GCHandle)(new IntPtr(*(long*)handle))).Target;
    }
}
