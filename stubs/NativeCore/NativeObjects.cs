// Stand-in for the CAD host's native core (README, "Stand-ins"): how a native object is held.
// A native object is a small unmanaged block whose first 8 bytes hold a GCHandle to its managed
// state (native class name and property bag), so raw pointer reads of the block keep working.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeCore
{
    internal sealed class NativeState
    {
        public string ClassName;
        public readonly Dictionary<string, object> Props = new Dictionary<string, object>();

        public T Get<T>(string key, T missing = default(T))
        {
            object value;
            return Props.TryGetValue(key, out value) ? (T)value : missing;
        }

        /// <summary>Stores a property; returns 0 (eOk) as the native setters do.</summary>
        public int Set(string key, object value)
        {
            Props[key] = value;
            return 0;
        }
    }

    internal static unsafe class NativeHeap
    {
        /// <summary>Size of a native block: the handle and room for small raw fields.</summary>
        public const int BlockSize = 16;

        public static IntPtr New(string className, NativeState state = null)
        {
            state = state ?? new NativeState();
            state.ClassName = className;
            IntPtr block = Marshal.AllocHGlobal(BlockSize);
            *(long*)block = GCHandle.ToIntPtr(GCHandle.Alloc(state)).ToInt64();
            *(long*)((byte*)block + 8) = 0;
            return block;
        }

        public static NativeState State(void* block)
        {
            return (NativeState)GCHandle.FromIntPtr(new IntPtr(*(long*)block)).Target;
        }

        public static NativeState State(IntPtr block)
        {
            return State(block.ToPointer());
        }

        public static void Delete(void* block)
        {
            if (block == null)
                return;
            GCHandle.FromIntPtr(new IntPtr(*(long*)block)).Free();
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }
}
