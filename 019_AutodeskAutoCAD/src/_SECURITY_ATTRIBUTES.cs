/*
 * Opaque 24-byte struct; the Size setting pads it past its eight-byte field.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _SECURITY_ATTRIBUTES
{
    private long m_data;
}
