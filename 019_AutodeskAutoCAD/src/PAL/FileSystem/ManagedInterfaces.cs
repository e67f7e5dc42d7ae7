/*
 * Declares three opaque value types of fixed size, each holding only a private long, and a
 * delegate for handlers that receive DeferredAssemblyLoadEventArgs.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.GraphicsSystem;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.PAL.FileSystem
{
  /// <summary>
  /// Size 176 sets the full byte length. The long fills the first 8 bytes and gives 8-byte
  /// alignment, and the rest has no managed field.
  /// </summary>
  [NativeCppClass]
  [UnsafeValueType]
  [StructLayout(LayoutKind.Sequential, Size = 176)]
  internal unsafe struct FileInfoDescriptor
  {
    private long alignment;
  }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]

  internal unsafe struct AuthorizationHost
  {
    private long alignment;
  }

  [NativeCppClass]
  [UnsafeValueType]
  [StructLayout(LayoutKind.Sequential, Size = 72)]
  internal unsafe struct AuthorizationData
  {
    private long alignment;
  }
}

namespace Autodesk.AutoCAD.Runtime
{
  public delegate void DeferredAssemblyLoadEventHandler ( object sender
                                                        , DeferredAssemblyLoadEventArgs e
                                                        );
}
#pragma warning restore 1591
