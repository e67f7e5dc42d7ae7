/*
 * Reserves an opaque 8-byte block laid out to match a native C++ class, filled exactly by its
 * single private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=8 )]
[NativeCppClass]
internal struct AcGiViewportGeometry2  
{
  private long szg;
}
