// Stand-in for the CAD host's native core (README, "Stand-ins"): the runtime objects behind
// part 019's Runtime folder: the dynamic linker and file-operation reactors (which keep the
// managed handlers they attach so that the host can raise their events), the dictionary
// iterator, error texts and the performance log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

/// <summary>
/// Emulates the host's native runtime objects as NativeHeap blocks whose keyed state carries their
/// fields, and lets callers raise host events through them. A DynamicLinker gets one reactor block
/// at its first subscription, holding the linker and listed on the shared linker's reactors. Each
/// subscription ORs bits into its mask, and clearing the last bit unlists and deletes the block.
/// RaiseModuleEvent maps a name such as "ModuleLoaded" to kModuleLoaded and calls the matching Fire
/// method of each linker whose mask has that bit. RaiseFileEvent passes one args block to every
/// registered FileOperations and returns the veto left in it.
/// </summary>
internal struct AcRxDynamicLinker { }
internal struct AcRxDictionaryIterator { }

internal struct AcMgDynamicLinkerReactor
{
    [Flags]
    internal enum EventMask
    {
        kModuleLoading = 1,
        kModuleLoaded = 2,
        kModuleLoadAborted = 4,
        kModuleUnloading = 8,
        kModuleUnloaded = 16,
        kModuleUnloadAborted = 32,
    }
}

internal struct FileOperationsReactor
{
    internal enum Event
    {
        FileWillOpen,
        FileOpenAborted,
        FileHasClosed,
    }
}

/// <summary>The native event data of a file operation: a native block holding its state.</summary>
internal unsafe struct AcDbFileOperationsEventArgs
{
    internal enum VetoStatus
    {
        NotVetoed = 0,
        CannotBeOpened = 1,
        CannotBeOpenedForEdit = 2,
    }

    private long m_state;

    private NativeState State()
    {
        fixed (AcDbFileOperationsEventArgs* p = &this)
            return NativeHeap.State(p);
    }

    internal bool isReadOnly() => State().Get<bool>("FileOperation.ReadOnly");
    internal bool isKnownToBeUnmodified() => State().Get<bool>("FileOperation.KnownToBeUnmodified");
    internal bool isReferenceFile() => State().Get<bool>("FileOperation.ReferenceFile");
    internal bool shouldReloadPrimary() => State().Get<bool>("FileOperation.ReloadPrimary");
    internal bool shouldReloadNested() => State().Get<bool>("FileOperation.ReloadNested");
    internal char* filePath() => (char*)State().Get<IntPtr>("FileOperation.FilePath");
    internal int getVetoStatus() => (int)State().Get<VetoStatus>("FileOperation.VetoStatus");

    /// <summary>A file can be vetoed once; a later veto of another kind is refused.</summary>
    internal bool veto(VetoStatus status)
    {
        NativeState s = State();
        VetoStatus current = s.Get<VetoStatus>("FileOperation.VetoStatus");
        if (current != VetoStatus.NotVetoed && current != status)
            return false;
        s.Set("FileOperation.VetoStatus", status);
        return true;
    }
}

internal static unsafe class MgReactorRefCounter
{
    private static IntPtr s_dynamicLinker, s_variables;

    internal static void* getDynamicLinker()
    {
        if (s_dynamicLinker == IntPtr.Zero)
            s_dynamicLinker = NativeHeap.New("AcRxDynamicLinker");
        return s_dynamicLinker.ToPointer();
    }

    internal static void* getVariables()
    {
        if (s_variables == IntPtr.Zero)
            s_variables = NativeHeap.New("AcRxVariables");
        return s_variables.ToPointer();
    }
}

internal static unsafe partial class NativeMethods
{
    private static readonly Dictionary<ErrorStatus, IntPtr> s_errorTexts = new Dictionary<ErrorStatus, IntPtr>();

    /// <summary>The text of a status: its name, kept for the life of the process.</summary>
    internal static char* acadErrorStatusText(ErrorStatus status)
    {
        IntPtr text;
        if (!s_errorTexts.TryGetValue(status, out text))
            s_errorTexts[status] = text = Marshal.StringToHGlobalUni(status.ToString());
        return (char*)text;
    }
}

internal static partial class Module1
{
    private static readonly List<int> s_perfEvents = new List<int>();

    // The stand-in's performance log records every event it is given.
    internal static bool PerfLog_IsEventEnabled(int eventId) => eventId >= 0;

    internal static bool PerfLog_WriteEvent(int eventId)
    {
        if (!PerfLog_IsEventEnabled(eventId))
            return false;
        lock (s_perfEvents)
            s_perfEvents.Add(eventId);
        return true;
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    public sealed partial class DynamicLinker
    {
        // The native reactor: a block whose state holds the linker and the events it asked for.
        private unsafe void addEvent(AcMgDynamicLinkerReactor.EventMask mask)
        {
            if (m_reactor == null)
            {
                m_reactor = (AcMgDynamicLinkerReactor*)NativeHeap.New("AcMgDynamicLinkerReactor");
                NativeHeap.State(m_reactor).Set("Reactor.Linker", this);
                RuntimeEvents.Reactors(GetImpObj()).Add((IntPtr)m_reactor);
            }
            NativeState reactor = NativeHeap.State(m_reactor);
            reactor.Set("Reactor.Mask", reactor.Get<AcMgDynamicLinkerReactor.EventMask>("Reactor.Mask") | mask);
        }

        private unsafe void removeEvent(AcMgDynamicLinkerReactor.EventMask mask)
        {
            if (m_reactor == null)
                return;
            NativeState reactor = NativeHeap.State(m_reactor);
            var left = reactor.Get<AcMgDynamicLinkerReactor.EventMask>("Reactor.Mask") & ~mask;
            reactor.Set("Reactor.Mask", left);
            if (left == 0)
            {
                RuntimeEvents.Reactors(GetImpObj()).Remove((IntPtr)m_reactor);
                NativeHeap.Delete(m_reactor);
                m_reactor = null;
            }
        }
    }

    public partial class FileOperations
    {
        private unsafe void AddEventHandler(Delegate handler, int eventIndex)
        {
            switch ((FileOperationsReactor.Event)eventIndex)
            {
                case FileOperationsReactor.Event.FileWillOpen: m_fileWillOpenEvent += (FileWillOpenEventHandler)handler; break;
                case FileOperationsReactor.Event.FileOpenAborted: m_fileOpenAbortedEvent += (FileOpenAbortedEventHandler)handler; break;
                case FileOperationsReactor.Event.FileHasClosed: m_fileHasClosedEvent += (FileHasClosedEventHandler)handler; break;
            }
            if (m_pReactor == null)
            {
                m_pReactor = (FileOperationsReactor*)NativeHeap.New("FileOperationsReactor");
                RuntimeEvents.FileReactors.Add(this);
            }
        }

        private void RemoveEventHandler(Delegate handler, int eventIndex)
        {
            switch ((FileOperationsReactor.Event)eventIndex)
            {
                case FileOperationsReactor.Event.FileWillOpen: m_fileWillOpenEvent -= (FileWillOpenEventHandler)handler; break;
                case FileOperationsReactor.Event.FileOpenAborted: m_fileOpenAbortedEvent -= (FileOpenAbortedEventHandler)handler; break;
                case FileOperationsReactor.Event.FileHasClosed: m_fileHasClosedEvent -= (FileHasClosedEventHandler)handler; break;
            }
        }

        // Detaches the reactor: no event reaches this instance any more.
        private unsafe void delete()
        {
            if (m_pReactor == null)
                return;
            RuntimeEvents.FileReactors.Remove(this);
            NativeHeap.Delete(m_pReactor);
            m_pReactor = null;
        }

        ~FileOperations()
        {
            Dispose(false);
        }
    }

    internal partial class DictionaryIterator
    {
        private List<DictionaryEntry> Entries => NativeHeap.State(UnmanagedObject).Get("Iterator.Entries", new List<DictionaryEntry>());

        private int Index => NativeHeap.State(UnmanagedObject).Get<int>("Iterator.Index");

        public virtual bool MoveNext()
        {
            if (m_bBeforeFirst)
                m_bBeforeFirst = false;
            else if (Index < Entries.Count)
                NativeHeap.State(UnmanagedObject).Set("Iterator.Index", Index + 1);
            return Index < Entries.Count;
        }

        public virtual object Key => Entries[Index].Key;

        public virtual object Value => Entries[Index].Value;

        public virtual object Current => Entry;
    }
}

namespace NativeCore
{
    /// <summary>
    /// What the host raises through the native core: module loads through the dynamic linker's
    /// reactors, file operations through the file-operation reactors.
    /// </summary>
    public static unsafe class RuntimeEvents
    {
        internal static readonly List<FileOperations> FileReactors = new List<FileOperations>();

        internal static List<IntPtr> Reactors(AcRxDynamicLinker* linker)
        {
            NativeState state = NativeHeap.State(linker);
            var reactors = state.Get<List<IntPtr>>("Linker.Reactors");
            if (reactors == null)
                state.Set("Linker.Reactors", reactors = new List<IntPtr>());
            return reactors;
        }

        /// <summary>Raises a module event on every reactor of the linker that asked for it.</summary>
        public static void RaiseModuleEvent(string eventName, string fileName)
        {
            var mask = (AcMgDynamicLinkerReactor.EventMask)Enum.Parse(typeof(AcMgDynamicLinkerReactor.EventMask), "k" + eventName);
            var args = new DynamicLinkerEventArgs(fileName);
            foreach (IntPtr reactor in Reactors((AcRxDynamicLinker*)MgReactorRefCounter.getDynamicLinker()).ToArray())
            {
                NativeState state = NativeHeap.State(reactor);
                if ((state.Get<AcMgDynamicLinkerReactor.EventMask>("Reactor.Mask") & mask) == 0)
                    continue;
                var linker = state.Get<DynamicLinker>("Reactor.Linker");
                switch (mask)
                {
                    case AcMgDynamicLinkerReactor.EventMask.kModuleLoading: linker.FireModuleLoading(args); break;
                    case AcMgDynamicLinkerReactor.EventMask.kModuleLoaded: linker.FireModuleLoaded(args); break;
                    case AcMgDynamicLinkerReactor.EventMask.kModuleLoadAborted: linker.FireModuleLoadAborted(args); break;
                    case AcMgDynamicLinkerReactor.EventMask.kModuleUnloading: linker.FireModuleUnloading(args); break;
                    case AcMgDynamicLinkerReactor.EventMask.kModuleUnloaded: linker.FireModuleUnloaded(args); break;
                    case AcMgDynamicLinkerReactor.EventMask.kModuleUnloadAborted: linker.FireModuleUnloadAborted(args); break;
                }
            }
        }

        /// <summary>
        /// Raises a file event on every file-operation reactor; answers the veto status the
        /// handlers left (0 not vetoed).
        /// </summary>
        public static int RaiseFileEvent(string eventName, string filePath, bool readOnly)
        {
            var state = new NativeState();
            state.Set("FileOperation.FilePath", Marshal.StringToHGlobalUni(filePath));
            state.Set("FileOperation.ReadOnly", readOnly);
            IntPtr block = NativeHeap.New("AcDbFileOperationsEventArgs", state);
            try
            {
                foreach (FileOperations reactor in FileReactors.ToArray())
                {
                    using (var args = new FileOperationsEventArgs((AcDbFileOperationsEventArgs*)block))
                    {
                        switch (eventName)
                        {
                            case "FileWillOpen": reactor.raise_FileWillOpen(args); break;
                            case "FileOpenAborted": reactor.raise_FileOpenAborted(args); break;
                            case "FileHasClosed": reactor.raise_FileHasClosed(args); break;
                            default: throw new ArgumentException(eventName, "eventName");
                        }
                    }
                }
                return (int)state.Get<AcDbFileOperationsEventArgs.VetoStatus>("FileOperation.VetoStatus");
            }
            finally
            {
                Marshal.FreeHGlobal(state.Get<IntPtr>("FileOperation.FilePath"));
                NativeHeap.Delete(block.ToPointer());
            }
        }
    }
}
