using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// Specifies the high-level behavior of the display engine.
  /// </summary>
  [Flags]
  [Wrapper("AcGiDisplayStyle::DisplaySettings")]
  public enum DisplaySettings
  {
    /// <summary>
    /// No settings enabled.
    /// </summary>
    None = 0,

    /// <summary>
    /// Enable backgrounds.
    /// </summary>
    Backgrounds = 0x0001,

    /// <summary>
    /// Enable lighting.
    /// </summary>
    Lighting = 0x0002,

    /// <summary>
    /// Enable materials.
    /// </summary>
    Materials = 0x0004,

    /// <summary>
    /// Enable textures.
    /// </summary>
    Textures = 0x0008
  }

#pragma warning disable 1591

  /// <summary>
  /// FullAndGround is the separate value 3, which equals GroundPlane | Full. The enum has no Flags
  /// attribute.
  /// </summary>
  [Wrapper("AcGiDisplayStyle::ShadowType")]
  public enum ShadowDisplayType
  {
    None = 0,
    GroundPlane,
    Full,
    FullAndGround
  }

#pragma warning restore 1591
}

/// <summary>
/// This is an opaque 16-byte holder. One long plus the extra bytes reserved by Size make up the
/// native size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct AcGiDisplayStyle
{
  private long sve;
}
