/*
 * Declares the value sets exchanged by the graphics-interface and graphics-system layers: enums
 * with int values and two delegates, one that yields a Drawable for an int id and one that takes a
 * Drawable back. Most enums carry a Wrapper attribute whose string gives a prefixed or scoped type
 * name, and the rest stand alone. Nothing here holds state or logic, so callers depend only on the
 * numeric values. Several values are shared, unordered or start above zero, which matters wherever
 * a value is stored, compared or left at its default.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.GraphicsInterface
{
  public enum LuminanceMode: int
  {
    SelfIllumination = 0,
    Luminance = 1,
  }

  /// <summary>
  /// No member is 0, so default(FillType) or an unset field holds a value that is neither
  /// FillAlways nor FillNever.
  /// </summary>
  [Wrapper("AcGiFillType")]
  public enum FillType: int
  {
    FillAlways = 1,
    FillNever = 2,
  }

  [Wrapper("OrientationTransformBehavior")]
  public enum OrientationBehavior: int
  {
    World = 0,
    Screen = 1,
    ZAxis = 2,
  }

  [Wrapper("PositionTransformBehavior")]
  public enum PositionBehavior: int
  {
    World = 0,
    Viewport = 1,
    Screen = 2,
    ScreenLocalOrigin = 3,
    WorldWithScreenOffset = 4,
  }

  [Wrapper("ScaleTransformBehavior")]
  public enum ScaleBehavior: int
  {
    World = 0,
    Viewport = 1,
    Screen = 2,
    ViewportLocalOrigin = 3,
    ScreenLocalOrigin = 4,
  }

  public enum Mode: int
  {
    Realistic = 0,
    Advanced = 1,
  }

  /// <summary>
  /// CastAndReceive is 3, the bitwise OR of Cast (1) and Receive (2). The type has no Flags
  /// attribute, so this combination exists only as its own named member.
  /// </summary>
  public enum FinalGatherMode: int
  {
    FinalGatherNone = 0,
    FinalGatherCast = 1,
    FinalGatherReceive = 2,
    FinalGatherCastAndReceive = 3,
  }

  /// <summary>
  /// Follows the same 1, 2, 3 pattern as FinalGatherMode: the value 3 equals Cast | Receive.
  /// </summary>
  public enum GlobalIlluminationMode: int
  {
    GlobalIlluminationNone = 0,
    GlobalIlluminationCast = 1,
    GlobalIlluminationReceive = 2,
    GlobalIlluminationCastAndReceive = 3,
  }

  public enum TransientDrawingMode: int
  {
    Main = 0,
    Sprite = 1,
    DirectShortTerm = 2,
    Highlight = 3,
    DirectTopmost = 4,
    Contrast = 5,
    /// <summary>
    /// Count is 6, the number of modes declared before it (0 through 5). It is a count, not a
    /// drawing mode.
    /// </summary>
    Count = 6,
  }

  [Wrapper("AcGiRegenType")]
  public enum RegenType : int
  {
    Invalid = 0,

    StandardDisplay = 2,

    HideOrShadeCommand = 3,

    /// <summary>
    /// RenderCommand and ShadedDisplay share the value 4, so they compare equal and a stored 4
    /// cannot show which name was used. Any use of RenderCommand raises the obsolete warning. No
    /// member has the value 1.
    /// </summary>
    [Obsolete("Use ShadedDisplay instead.")]
    RenderCommand = 4,

    ShadedDisplay = 4,

    ForExplode = 5,

    SaveWorldDrawForProxy = 6,
  }

  [Wrapper("AcGiOrientationType")]
  public enum OrientationType : int
  {
    /// <summary>
    /// The values follow a sign rule: negative for counterclockwise, zero for none and positive for
    /// clockwise, so the sign alone picks the case.
    /// </summary>
    CounterClockwise = -1,
    NoOrientation = 0,
    Clockwise = 1
  };

  [Wrapper("AcGiLineType")]
  public enum Linetype: int
  {
    Solid = 0,
    Dashed = 1,
    Dotted = 2,
    DashDot = 3,
    ShortDash = 4,
    MediumDash = 5,
    LongDash = 6,
    ShortDashX2 = 7,
    MediumDashX2 = 8,
    LongDashX2 = 9,
    MediumLongDash = 10,
    MediumDashShortDashShortDash = 11,
    LongDashShortDash = 12,
    LongDashDotDot = 13,
    LongDashDot = 14,
    MediumDashDotShortDashDot = 15,
    SparseDot = 16,
    ISODash = 17,
    ISODashSpace = 18,
    ISOLongDashDot = 19,
    ISOLongDashDoubleDot = 20,
    ISOLongDashTripleDot = 21,
    ISODot = 22,
    ISOLongDashShortDash = 23,
    ISOLongDashDoubleShortDash = 24,
    ISODashDot = 25,
    ISODoubleDashDot = 26,
    ISODashDoubleDot = 27,
    ISODoubleDashDoubleDot = 28,
    ISODashTripleDot = 29,
    ISODoubleDashTripleDot = 30,
    LineTypeNone = 31, // Special case for invisible line type.
    Solid6PixelsBlank6Pixels = 32,
  }

  [Wrapper("AcGiImageOrg")]
  public enum ImageOrg: int
  {
    Bitonal = 0,
    Palette = 1,
    Gray = 2,
    RGBA = 3,
    BGRA = 4,
    ARGB = 5,
    ABGR = 6,
    BGR = 7,
    RGB = 8 
  }

  [Wrapper("AcGiVertexData::MapChannel")]
  public enum MapChannel : int
  {
    AllChannels = 0,
    MapChannels = 1
  }

  [Wrapper("AcGiViewportGeometry::ImageSource")]
  public enum ImageSource : int
  {
    /// <summary>
    /// With no explicit values, these are 0, 1 and 2 in declaration order.
    /// </summary>
    FromDwg,
    FromOleObject,
    FromRender
  }

  [Wrapper("AcGiMapper::Tiling")]
  public enum Tiling: int
  {
    InheritTiling = 0,
    Tile = 1,
    Crop = 2,
    Clamp = 3,
    Mirror = 4
  }

  [Wrapper("AcGiMaterialMap::Filter")]
  public enum MapFilter: int
  {
    Default = 0,
    None = 1
  }

  [Wrapper("AcGiMaterialMap::Source")]
  public enum Source: int
  {
    /// <summary>
    /// Declaration order differs from value order. Scene is 0, so default(Source) is Scene, not
    /// File.
    /// </summary>
    File = 1,
    Scene = 0,
    Procedural = 2
  }

  public enum IlluminationModel: int
  {
    BlinnShader = 0,
    MetalShader = 1
  }

  public enum NormalMapMethod: int
  {
    TangentSpaceNormalMap,
  }

  [Wrapper("AcGiMaterialColor::Method")]
  public enum Method: int
  {
    Inherit = 0,
    Override = 1
  }

  [Wrapper("AcGiProceduralTexture::Type")]
  public enum ProceduralTextureType: int
  {
    Wood,
    Marble,
    Generic
  }

  [Wrapper("AcGiShadowParameters::ShadowType")]
  public enum ShadowType: int
  {
    RayTraced = 0,
    Maps = 1,
    Sampled = 2,
  }

  [Wrapper("AcGiGeometry::TransparencyMode")]
  public enum TransparencyMode : int
  {
    TransparencyOff,
    Transparency1Bit,
    Transparency8Bit,
  }

  [Wrapper("AcGiToneOperatorParameters::ExteriorDaylightMode")]
  public enum ExteriorDaylightMode : int
  {
    DaylightOff,
    DaylightOn,
    DaylightAuto,
  }

  [Wrapper("AcGiWebLightTraits::WebFileType")]
  public enum WebFileType : int
  {
    /// <summary>
    /// The values run in reverse letter order, from TypeC = 1 to TypeA = 3. None is 0, so
    /// default(WebFileType) names no member.
    /// </summary>
    TypeC = 1,
    TypeB = 2,
    TypeA = 3,
  };

  [Wrapper("AcGiWebLightTraits::WebSymmetry")]
  public enum WebSymmetry : int
  {
    NoSymmetry,
    SingleSymmetry,
    DoubleSymmetry,
    AxialSymmetry,
  };

  [Wrapper("AcGiVisualStyleProperties::EdgeModel")]
  public enum VSEdgeModel : int
  {
    NoEdges,
    Isolines,
    FacetEdges,
  };

  /// <summary>
  /// With Flags the values combine bitwise. For example, LightingFlag | MaterialsFlag is 0x6, and
  /// HasFlag(LightingFlag) on it returns true. None (0) means no style is set.
  /// </summary>
  [Wrapper("AcGiVisualStyleProperties::DisplayStyles")]
  [Flags]
  public enum VSDisplayStyles : int
  {
    None = 0,
    BackgroundsFlag = 0x1,
    LightingFlag = 0x2,
    MaterialsFlag = 0x4,
    TexturesFlag = 0x8,
  };

  [Wrapper("AcGiVisualStyleProperties::FaceLightingQuality")]
  public enum VSFaceLightingQuality : int
  {
    NoLighting,
    PerFaceLighting,
    PerVertexLighting,
    PerPixelLighting,
  };

  [Wrapper("AcGiVisualStyleProperties::FaceColorMode")]
  public enum VSFaceColorMode : int
  {
    None,
    ObjectColor,
    BackgroundColor,
    Mono,
    Tint,
    Desaturate,
  };

  [Wrapper("AcGiVisualStyleProperties::EdgeJitterAmount")]
  public enum VSEdgeJitterAmount : int
  {
    /// <summary>
    /// Levels start at 1, so a zero value names no jitter level.
    /// </summary>
    JitterLow = 1,
    JitterMedium = 2,
    JitterHigh = 3,
  }

  /// <summary>
  /// No underlying type is written, so it defaults to int and the members are 0, 1 and 2 in order.
  /// </summary>
  [Wrapper("AcGiLightingMode")]
  public enum RapidRTLightingMode
  {
    Simplified,
    Basic,
    Advanced,
  }

  [Wrapper("AcGiQuitCondition")]
  public enum RapidRTQuitCondition
  {
    ERenderLevel,
    ERenderTime,
  }

  [Wrapper("AcGiFilterType")]
  public enum RapidRTFilterType
  {
    Box,
    Triangle,
    Gaussian,
    Lanczos,
    Mitchell,
  }
}


namespace Autodesk.AutoCAD.GraphicsSystem
{
  // Enums
  public enum Projection: int
  {
    Parallel = 0,
    Perspective = 1
  };

  [Wrapper("GS::Global Items")]
  public enum ErrorStatus : int
  {
    /// <summary>
    /// Success is 0, so a zero status means no error and each nonzero member names a failure.
    /// </summary>
    Success = 0,
    OutOfRange = 1,
    InvalidInput = 2,
  }

  [Wrapper("AcGsConfig::FeatureModeType")]
  public enum FeatureModeType : int
  {
    /// <summary>
    /// Start and Legacy share -3, so the valid modes form the contiguous range -3 to 3. Unknown, at
    /// 65535, lies far outside it and fails any bounds test against that range.
    /// </summary>
    kFM_Start = -3,  //!< The start of the range for valid feature modes.
    kFM_Legacy = -3, //!< The D3d8 legacy render feature mode.
    kFM_ClassicDx9 = -2, //!< The D3d9 classic render feature mode.
    kFM_ClassicDx11 = -1, //!< The D3d11 classic render feature mode.
    kFM_Software = 0,//!< The software render feature mode.
    kFM_Basic = 1,   //!< The Basic render feature mode.
    kFM_Medium = 2,  //!< The Medium render feature mode.
    kFM_Advanced = 3,//!< The Advanced render feature mode.
    kFM_Unknown = 65535  //!< Unknown rendering mode.
  };

  [Wrapper("AcGsConfig::Handedness")]
  public enum Handedness: int
  {
    Left = 0,
    Right = 1
  }

  [Wrapper("AcGsConfig::Quality")]
  public enum Quality: int
  {
    LowQuality = 0,
    MediumQuality = 1,
    HighQuality = 2
  }

  public enum HighlightStyle: int
  {
    HighlightDashed = 0
  }

  public enum InvalidationHint: int
  {
    InvalidateNone = 0,
    InvalidateIsolines = 1,
    InvalidateViewportCache = 2,
    InvalidateAll = 3,
    InvalidateAllStatic = 4,
    InvalidateFacets = 5,
    InvalidateFills = 6,
    InvalidateLinetypes = 7,
    InvalidateMaterials = 8
  }

  public enum DefaultLightingType: int
  {
    OneLight = 0,
    TwoLights = 1,
  }

  public enum DeviceType: int
  {
    ScreenDevice = 0,
    OffScreenDevice = 1,
    SelectionDevice = 2
  }

  [Wrapper("AcDb::LineWeight")]
  public enum LineWeight: int
  {
    /// <summary>
    /// Each numeric member's value matches the digits in its name, from 0 to 211. The three
    /// inherited settings are negative, so the smallest value is kLnWtByLwDefault at -3, not
    /// kLnWt000.
    /// </summary>
    kLnWt000 = 0,
    kLnWt005 = 5,
    kLnWt009 = 9,
    kLnWt013 = 13,
    kLnWt015 = 15,
    kLnWt018 = 18,
    kLnWt020 = 20,
    kLnWt025 = 25,
    kLnWt030 = 30,
    kLnWt035 = 35,
    kLnWt040 = 40,
    kLnWt050 = 50,
    kLnWt053 = 53,
    kLnWt060 = 60,
    kLnWt070 = 70,
    kLnWt080 = 80,
    kLnWt090 = 90,
    kLnWt100 = 100,
    kLnWt106 = 106,
    kLnWt120 = 120,
    kLnWt140 = 140,
    kLnWt158 = 158,
    kLnWt200 = 200,
    kLnWt211 = 211,
    kLnWtByLayer = -1,
    kLnWtByBlock = -2,
    kLnWtByLwDefault = -3
  }


  // Function callback objects:
  public delegate Autodesk.AutoCAD.GraphicsInterface.Drawable GetInterfaceFunction( int objectId
                                                                                  , [MarshalAs(UnmanagedType.U1)] bool bNeedsValidation
                                                                                  );
  /// <summary>
  /// The delegate above passes its bool as one byte (UnmanagedType.U1) when marshaled. This one
  /// takes only a Drawable and returns nothing.
  /// </summary>
  public delegate void ReleaseInterfaceFunction(Autodesk.AutoCAD.GraphicsInterface.Drawable arg);

}
#pragma warning restore 1591
