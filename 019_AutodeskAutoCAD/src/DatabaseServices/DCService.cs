/*
 * Declares an opaque eight-byte value type whose one private long fills the whole declared size in
 * sequential layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct DCService
  {
    private long storage;
  }
}
