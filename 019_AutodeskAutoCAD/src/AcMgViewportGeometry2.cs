/*
 * Reserves an opaque 16-byte native C++ class layout; the explicit Size pads the struct past its
 * single 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct AcMgViewportGeometry2  
{
  private long tzy;
}
