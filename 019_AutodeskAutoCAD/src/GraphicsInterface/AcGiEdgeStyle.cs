using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// Describes the edge visibility and precision of edge jittering used in the visibility computation.
  /// Turning on edge visibility can affect the display performance negatively in complex models. 
  /// </summary>
  [Wrapper("AcGiEdgeStyle::EdgeStyle")]
  [Flags]
  public enum EdgeVisibilityModes
  {
    /// <summary>
    /// No visibility computation for the edges.
    /// </summary>
    None = 0,

    /// <summary>
    /// Visibility computation for the edges is part of their display.
    /// </summary>
    Visible =  1,

    /// <summary>
    /// Edge visibility is computed, but the edges are still shown no matter the results.
    /// </summary>
    Silhouette = 2,

    /// <summary>
    /// Edges only show when visible; non-visible edges are not displayed.
    /// </summary>
    Obscured = 4,
    
    /// <summary>
    /// Intersection is its own bit, so it combines with the other modes by OR.
    /// </summary>
    Intersection = 8
  }

#pragma warning disable 1591

  /// <summary>
  /// Values start at 1, so default(JitterAmount), which is 0, matches no member.
  /// </summary>
  [Wrapper("AcGiEdgeStyle::JitterAmount")]
  public enum JitterAmount
  {
    JitterLow = 1,
    JitterMedium = 2,
    JitterHigh = 3,
  }

  [Wrapper("AcGiEdgeStyle::EdgeStyleApply")]
  public enum EdgeStyleApply
  {
    ApplyToDefault = 0,
    ApplyToAll = 1,
  }

  /// <summary>
  /// Each mask is a single bit, so masks can be combined by OR and tested by AND.
  /// </summary>
  [Wrapper("AcGiEdgeStyleMaskValues")]
  public enum EdgeStyleMaskValues
  {
    NoEdgeStyleMask = 0,
    JitterMask = 0x1,
    OverhangMask = 0x2,
  }

#pragma warning restore 1591
}

/// <summary>
/// This is an opaque 16-byte holder sized to the native style. The single long fills 8 bytes and
/// Size reserves the rest.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass] 
internal struct AcGiEdgeStyle
{
  private long tat;
}
