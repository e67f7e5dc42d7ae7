/*
 * Debug helpers for interop callers. Each Verify returns its condition unchanged, and the text
 * argument has no effect on the result. The Assert overloads are conditional on DEBUG, so builds
 * without that symbol drop the calls and their argument evaluation, and their bodies are empty.
 */
namespace Autodesk.AutoCAD.Internal
{
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    public sealed class DebugUtil
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Verify([MarshalAs(UnmanagedType.U1)] bool b, string t) => 
            b;

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Verify([MarshalAs(UnmanagedType.U1)] bool b) => 
            b;

        [Conditional("DEBUG")]
        public static void Assert([MarshalAs(UnmanagedType.U1)] bool condition, string message, string detailMessage)
        {
        }

        [Conditional("DEBUG")]
        public static void Assert([MarshalAs(UnmanagedType.U1)] bool condition, string message)
        {
        }

        [Conditional("DEBUG")]
        public static void Assert([MarshalAs(UnmanagedType.U1)] bool condition)
        {
        }
    }
}
