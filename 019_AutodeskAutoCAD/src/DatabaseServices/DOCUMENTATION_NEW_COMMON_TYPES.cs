using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public delegate void WblockNoticeEventHandler(object sender, WblockNoticeEventArgs e);
  public delegate void XrefBeginOperationEventHandler(object sender, XrefBeginOperationEventArgs e);
  public delegate void XrefComandeeredEventHandler(object sender, XrefComandeeredEventArgs e);
  /// <summary>
  /// Zero means no notification, and it is what an unset value holds.
  /// </summary>
  [Wrapper("AcDb::XrefNotificationStatus")]
  [TypeConverter(typeof(EnumConverter))]
  public enum XrefNotificationStatus : int
  {
    None = 0,
    ResolvedMatch = 1,
    ResolvedElsewhere = 2,
    ResolvedWithUpdate = 3,
    ResolvedUpdateAvailable = 4,
  }
  public enum XrefOperation : int
  {
    XrefAttachOperation = 0,
    XrefBindOperation = 1,
    XrefXBindOperation = 8,
    XrefDetachOperation = 2,
    XrefOverlayOperation = 3,
    XrefPathOperation = 4,
    XrefReloadOperation = 5,
    XrefResolveOperation = 6,
    XrefUnloadOperation = 7,
  }
  public delegate void XrefPreXrefLockFileEventHandler(object sender, XrefPreXrefLockFileEventArgs e);
  public delegate void XrefRedirectedEventHandler(object sender, XrefRedirectedEventArgs e);
  [TypeConverter(typeof(EnumConverter))]
  [Wrapper("AcDb::XrefStatus")]
  public enum XrefStatus : int
  {
    /// <summary>
    /// Zero is the default, so an uninitialized status reads as not being an external reference.
    /// </summary>
    NotAnXref = 0,
    Resolved = 1,
    Unloaded = 2,
    Unreferenced = 3,
    FileNotFound = 4,
    Unresolved = 5,
  }
  public delegate void XrefSubCommandAbortedEventHandler(object sender, XrefSubCommandEventArgs e);
  public delegate void XrefSubCommandEndEventHandler(object sender, XrefSubCommandEventArgs e);
  public delegate void XrefSubCommandStartEventHandler(object sender, XrefVetoableSubCommandEventArgs e);
}
namespace Autodesk.AutoCAD.DatabaseServices.Internal
{
  public enum CompareReturnStatus : int
  {
    /// <summary>
    /// Zero is the default, so an unset result reads as not comparable.
    /// </summary>
    UnableToCompare = 0,
    HistoryCompare = 1,
    RawBinaryCompare = 2,
  }
  public delegate void ObjectDiffEventHandler(object sender, ObjectDiffEventArgs e);
  public enum Permissions : int
  {
    None = 0,
    View = 1 << 0,
    Create = 1 << 1,
    Delete = 1 << 2,
    Rename = 1 << 3,
    Move = 1 << 4,
    Edit = 1 << 5,
    Publish = 1 << 6,
    Download = 1 << 7,
    Collaborate = 1 << 8,
    Control = 1 << 9,
    AdminAccess = 1 << 10,
    /// <summary>
    /// This equals 2047, which sets bits 0 through 10. Every member from View to AdminAccess is
    /// included, so a new permission at bit 11 must also widen this mask.
    /// </summary>
    All = (1 << 11) - 1
  }
}
namespace Autodesk.AutoCAD.Geometry
{
  /// <summary>
  /// Specifies the possible outcomes of a geometric clipping operation in Autodesk.AutoCAD.Geometry.
  /// </summary>
  public enum ClipCondition
  {
    /// <summary>
    /// Invalid case
    /// </summary>
    Invalid = 0,
    /// <summary>
    /// All segments are inside the clip boundary,
    /// </summary>
    AllSegmentsInside = 1,
    /// <summary>
    /// At least two segments intersect
    /// </summary>
    SegmentsIntersect = 2,
    /// <summary>
    /// Segments are outside and have a winding number of zero.
    /// </summary>
    AllSegmentsOutsideZeroWinds = 3,
    /// <summary>
    /// Segments are outside and have an odd winding number.
    /// </summary>
    AllSegmentsOutsideOddWinds = 4,
    /// <summary>
    /// Segments are outside and have an even winding number.
    /// </summary>
    AllSegmentsOutsideEvenWinds = 5
  }
  /// <summary>
  /// Defines the possible errors during a geometric clipping operation in Autodesk.AutoCAD.Geometry
  /// </summary>
  public enum ClipError
  {
    /// <summary>
    /// Zero is the success value and also the default.
    /// </summary>
    OK = 0,
    InvalidClipBoundary = 1,
    NotInitialized = 2
  }
  public enum ExternalEntityKind : int
  {
    AcisEntity = 0,
    ExternalEntityUndefined = 1,
  }
  public enum KnotParameterizationEnum : int // kAcGeKnotParameterization
  {
    Chord = 0, // kChord
    SqrtChord = 1, // kSqrtChord
    Uniform = 2, // kUniform
    /// <summary>
    /// The values jump from 2 to 15, so these members cannot be treated as a contiguous range.
    /// </summary>
    CustomParameterization = 15, // kCustomParameterization
    NotDefinedParameterization = 16, // kNotDefinedParameterization
  }
  public enum OffsetCurveExtensionType : int
  {
    Fillet = 0, // kFillet
    Chamfer = 1, // kChamfer
    Extend = 2, // kExtend
  }
  /// <summary>
  /// On which side of an intersection curve a surface lies.
  /// </summary>
  public enum SurfaceSurfaceIntersectorConfiguration : int
  {
    Unknown = 0,
    Outside = 1,
    Inside = 2,
    Coincident = 3,
  }
  [Wrapper("AcGe::ssiType")]
  public enum SurfaceSurfaceIntersectorType : int
  {
    Transverse = 0,
    Tangent = 1,
    AntiTangent = 2,
  }
  ///<summary>Wrapper structure for AcGeTol</summary>
  [Wrapper("AcGeTol")]
  public struct Tolerance
  {
    /// <summary>
    /// The layout is five doubles followed by an int, and it is kept in this order for the wrapped
    /// native tolerance type. Reordering or adding fields would break that correspondence.
    /// </summary>
    internal double mTolArr1;
    internal double mTolArr2;
    internal double mTolArr3;
    internal double mTolArr4;
    internal double mTolArr5;
    internal int mAbs;

    private static readonly Tolerance s_global = new Tolerance(1e-10, 1e-10);

    public Tolerance(double equalVector, double equalPoint)
    {
      mTolArr1 = equalPoint;
      mTolArr2 = equalVector;
      mTolArr3 = 0.0;
      mTolArr4 = 0.0;
      mTolArr5 = 0.0;
      mAbs = 0;
    }

    /// <summary>
    /// The tolerance used wherever none is given: 1e-10 for both points and vectors.
    /// </summary>
    public static Tolerance Global => s_global;

    /// <summary>
    /// Two points are equal when their distance is at most this value.
    /// </summary>
    public double EqualPoint => mTolArr1;

    /// <summary>
    /// Two vectors are equal when the length of their difference is at most this value.
    /// </summary>
    public double EqualVector => mTolArr2;
  }
}
namespace Autodesk.AutoCAD.GraphicsInterface
{
  [Wrapper("AcGiArcType")]
  public enum ArcType : int
  {
    ArcSimple = 0,
    ArcSector = 1,
    ArcChord = 2
  }
  [Wrapper("AcGiLightAttenuation::AttenuationType")]
  public enum AttenuationType : int
  {
    None = 0,
    InverseLinear = 1,
    InverseSquare = 2
  }
  [Flags]
  public enum ChannelFlags : int
  {
    /// <summary>
    /// Zero sets no channels, and combinations are formed by OR-ing the single-bit members.
    /// </summary>
    None = 0,
    UseDiffuse = 1 << 0,
    UseSpecular = 1 << 1,
    UseReflection = 1 << 2,
    UseOpacity = 1 << 3,
    UseBump = 1 << 4,
    UseRefraction = 1 << 5,
    /// <summary>
    /// This combines bits 0 through 5 and equals 63. Any new channel flag must be added here to be
    /// included.
    /// </summary>
    UseAll = (UseDiffuse | UseSpecular | UseReflection |
UseOpacity | UseBump | UseRefraction)
  }
  public enum DefaultLightingType : int
  {
    OneDistantLight = 0,
    TwoDistantLights = 1
  }
  [Wrapper("AcGiDeviationType")]
  public enum DeviationType : int
  {
    MaxDevForCircle = 0,
    MaxDevForCurve = 1,
    MaxDevForBoundary = 2,
    MaxDevForIsoline = 3,
    MaxDevForFacet = 4,
    MaxDevForHatch = 5
  }
}
