using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// Specifies how a face is drawn.
  /// </summary>
  [Wrapper("AcGiFaceStyle::LightingModel")] 
  public enum LightingModel
  {
    /// <summary>
    /// The members after Invisible number on implicitly (Constant 1, Phong 2, Gooch 3), so
    /// reordering them changes their values.
    /// </summary>
    Invisible = 0,
    Constant,
    Phong,
    Gooch
  }

  [Wrapper("AcGiFaceStyle::LightingQuality")] 
  public enum LightingQuality
  {
    NoLighting = 0,
    PerFaceLighting,
    PerVertexLighting
  }

  [Wrapper("AcGiFaceStyle::FaceModifier")] 
  [Flags]
  public enum FaceModifiers
  {
    None = 0,
    Opacity = 0x01,
    Specular = 0x02
  }
}

/// <summary>
/// Describes the behavior of faces on a per-mesh basis.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct AcGiFaceStyle
{
  /// <summary>
  /// Size makes the holder 16 bytes though this field covers only 8.
  /// </summary>
  private long tas;
}
