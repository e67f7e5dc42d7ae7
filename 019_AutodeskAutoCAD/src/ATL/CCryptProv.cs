/*
 * Opaque eight-byte sequential struct whose only content is one private long.
 */
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CCryptProv
    {
        private long m_handle;
    }
}
