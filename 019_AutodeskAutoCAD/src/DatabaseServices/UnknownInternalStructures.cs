/*
 * Declares opaque, fixed-size value types laid out to native sizes, so managed code can hold typed
 * pointers to them, as GetImpObj does, without reading their contents.
 */
#pragma warning disable 1591
#pragma warning disable 1572
#pragma warning disable 1573
#pragma warning disable 1574
#pragma warning disable 1584
#pragma warning disable 0105
#pragma warning disable 0108
#pragma warning disable 114
#pragma warning disable 108
#define _MULTITHREADED
#define _OBARRAY
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  /// <summary>
  /// Size = 8 fixes the layout at eight bytes, exactly the width of the single long field.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [System.Runtime.CompilerServices.NativeCppClass]
  [Microsoft.VisualC.DebugInfoInPDB]
  [Microsoft.VisualC.MiscellaneousBits(64)]
  internal struct AcDbLongTransWorkSetIterator
  {
    private long int64_00;
  }
  /// <summary>
  /// Also eight bytes wide through one long. The nested type is a separate type and adds nothing to
  /// this size.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [System.Runtime.CompilerServices.NativeCppClass]
  [Microsoft.VisualC.DebugInfoInPDB]
  [Microsoft.VisualC.MiscellaneousBits(64)]
  internal struct GsInternalServices
  {
    private long __ptr64_00;
    /// <summary>
    /// Size = 24 reserves twenty-four bytes even though the one declared long covers only the first
    /// eight. The explicit size, not the field, sets the length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [CLSCompliant(false)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    public struct SetLighting
    {
      private long debugInfo;
    }
  }
}
namespace Autodesk.AutoCAD.Runtime
{
  using System;
  using System.Runtime.InteropServices;
  /// <summary>
  /// Uses the same twenty-four-byte reservation over a single eight-byte field.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  [System.Runtime.CompilerServices.NativeCppClass]
  [Microsoft.VisualC.DebugInfoInPDB]
  [Microsoft.VisualC.MiscellaneousBits(64)]
  internal struct VariableReactor
  {
    private long debugInfo;
  }
}
#pragma warning restore 1591
#pragma warning restore 1572
#pragma warning restore 1573
#pragma warning restore 1574
#pragma warning restore 1584
#pragma warning restore 0105
#pragma warning restore 0108
#pragma warning restore 114
#pragma warning restore 108
