/*
 * Forwards an event id to Module1's performance-log functions and returns their result as a
 * one-byte bool. IsEventEnabled queries an event and WriteEvent writes one.
 */
namespace Autodesk.AutoCAD.Internal
{
    using System.Runtime.InteropServices;

    public sealed class PerfLog
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsEventEnabled(int eventId) =>
            Module1.PerfLog_IsEventEnabled(eventId);

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool WriteEvent(int eventId) =>
            Module1.PerfLog_WriteEvent(eventId);
    }
}
