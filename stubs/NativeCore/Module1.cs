// Stand-in for the CAD host's native core (README, "Stand-ins"): memory management entry points of
// the global Module1.
using NativeCore;

internal static unsafe partial class Module1
{
    /// <summary>Frees a native object made by the stand-in.</summary>
    internal static void delete(void* p, ulong size) => NativeHeap.Delete(p);
}
