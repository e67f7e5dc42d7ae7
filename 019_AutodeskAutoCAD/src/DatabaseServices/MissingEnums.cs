/*
 * Declares the database API's enums as plain integers that are cast to and from native values.
 * Because the numbers travel unchanged across that cast, renumbering or reordering a member
 * changes what native code receives. Flags enums give each option its own bit, so options combine
 * with bitwise OR and are tested with AND; the other enums name exactly one state at a time.
 */
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Enums of the drawing-database API that its callers name and this fragment lacks; the values
    // are those of the native enums they are cast to and from.

    [Flags]
    public enum SectionGeometry
    {
        /// <summary>
        /// One bit per kind of section geometry, so a mask such as IntersectionBoundary |
        /// BackgroundGeometry is 1 + 4 = 5.
        /// </summary>
        IntersectionBoundary = 1,
        IntersectionFill = 2,
        BackgroundGeometry = 4,
        ForegroundGeometry = 8,
        CurveTangencyLines = 16,
    }

    [Flags]
    public enum SectionGeneration
    {
        /// <summary>
        /// The source bits (1, 2) and the destination bits (16, 32, 64) sit in separate ranges, so
        /// one of each combines without overlap, e.g. SourceAllObjects | DestinationNewBlock = 17.
        /// </summary>
        SourceAllObjects = 1,
        SourceSelectedObjects = 2,
        DestinationNewBlock = 16,
        DestinationReplaceBlock = 32,
        DestinationFile = 64,
    }

    public enum SectionState
    {
        /// <summary>
        /// Each state has its own bit, 1, 2 or 4, though the enum carries no Flags attribute.
        /// </summary>
        Plane = 1,
        Boundary = 2,
        Volume = 4,
    }

    [Flags]
    public enum CellStates
    {
        /// <summary>
        /// None is zero, so it is the value with no state bit set; HasFlag(None) returns true for
        /// any value.
        /// </summary>
        None = 0,
        ContentLocked = 1,
        ContentReadOnly = 2,
        Linked = 4,
        ContentModifiedAfterUpdate = 8,
        FormatLocked = 16,
        FormatReadOnly = 32,
        FormatModifiedAfterUpdate = 64,
        /// <summary>
        /// The composites are ORs of single bits: AllLocked = 1 | 16 = 17, AllReadOnly = 2 | 32 =
        /// 34, AllModifiedAfterUpdate = 8 | 64 = 72.
        /// </summary>
        AllLocked = ContentLocked | FormatLocked,
        AllReadOnly = ContentReadOnly | FormatReadOnly,
        AllModifiedAfterUpdate = ContentModifiedAfterUpdate | FormatModifiedAfterUpdate,
    }

    [Flags]
    public enum CellContentTypes
    {
        /// <summary>
        /// Unknown is zero and matches no content bit, so testing (types &amp; Unknown) != 0 is
        /// never true.
        /// </summary>
        Unknown = 0,
        Value = 1,
        Field = 2,
        Block = 4,
    }

    [Flags]
    public enum CellProperties
    {
        /// <summary>
        /// Invalid is zero; the other members are single bits from 1 up to 524288, so any set of
        /// properties fits in one int mask.
        /// </summary>
        Invalid = 0,
        Lock = 1,
        DataType = 2,
        DataFormat = 4,
        Rotation = 8,
        Scale = 16,
        Alignment = 32,
        ContentColor = 64,
        TextStyle = 128,
        TextHeight = 256,
        AutoScale = 512,
        BackgroundColor = 1024,
        MarginLeft = 2048,
        MarginTop = 4096,
        MarginRight = 8192,
        MarginBottom = 16384,
        ContentLayout = 32768,
        MergeAll = 65536,
        FlowDirectionBottomToTop = 131072,
        MarginHorizontalSpacing = 262144,
        MarginVerticalSpacing = 524288,
    }

    [Flags]
    public enum UpdateOption
    {
        /// <summary>
        /// Every option sits above bit 16 (the lowest is 0x20000), and each is a single bit, so the
        /// options OR together without overlap.
        /// </summary>
        None = 0,
        SkipFormat = 0x20000,
        UpdateRowHeight = 0x40000,
        UpdateColumnWidth = 0x80000,
        AllowSourceUpdate = 0x100000,
        ForceFullSourceUpdate = 0x200000,
        OverwriteContentModifiedAfterUpdate = 0x400000,
        OverwriteFormatModifiedAfterUpdate = 0x800000,
        ForPreview = 0x1000000,
        IncludeXrefs = 0x2000000,
        SkipFormatAfterFirstUpdate = 0x4000000,
    }

    public enum PathOption
    {
        /// <summary>
        /// A single choice, numbered from 1; zero is not a member.
        /// </summary>
        Absolute = 1,
        Relative = 2,
        NoPath = 3,
    }

    public enum UnitsValue
    {
        /// <summary>
        /// Implicit numbering from Undefined = 0: Inches = 1, Feet = 2, Millimeters = 4, Meters =
        /// 6, and so on to USSurveyMile = 24, so inserting a member shifts every later value.
        /// </summary>
        Undefined = 0, Inches, Feet, Miles, Millimeters, Centimeters, Meters, Kilometers, MicroInches, Mils,
        Yards, Angstroms, Nanometers, Microns, Decimeters, Dekameters, Hectometers, Gigameters, Astronomical,
        LightYears, Parsecs, USSurveyFeet, USSurveyInch, USSurveyYard, USSurveyMile,
    }

    [Flags]
    public enum HatchLoopTypes
    {
        /// <summary>
        /// Default is zero and the other loop types are single bits from 1 to 256; a loop can carry
        /// several, e.g. External | Polyline = 3.
        /// </summary>
        Default = 0,
        External = 1,
        Polyline = 2,
        Derived = 4,
        Textbox = 8,
        Outermost = 16,
        NotClosed = 32,
        SelfIntersecting = 64,
        TextIsland = 128,
        Duplicate = 256,
    }

    public enum UnderlayLayerState
    {
        /// <summary>
        /// Off is zero, so a default-initialized state is Off.
        /// </summary>
        Off = 0,
        On = 1,
    }

    public enum StandardScaleType
    {
        /// <summary>
        /// Implicit numbering from ScaleToFit = 0: CustomScale = 1, Scale1To1 = 2, Scale1To2 = 3,
        /// through Scale1FootAnd1Foot = 33; order therefore fixes the values.
        /// </summary>
        ScaleToFit = 0, CustomScale, Scale1To1, Scale1To2, Scale1To4, Scale1To5, Scale1To8, Scale1To10, Scale1To16,
        Scale1To20, Scale1To30, Scale1To40, Scale1To50, Scale1To100, Scale2To1, Scale4To1, Scale8To1, Scale10To1,
        Scale100To1, Scale1To128InchAnd1Foot, Scale1To64InchAnd1Foot, Scale1To32InchAnd1Foot, Scale1To16InchAnd1Foot,
        Scale3To32InchAnd1Foot, Scale1To8InchAnd1Foot, Scale3To16InchAnd1Foot, Scale1To4InchAnd1Foot,
        Scale3To8InchAnd1Foot, Scale1To2InchAnd1Foot, Scale3To4InchAnd1Foot, Scale1InchAnd1Foot, Scale3InchAnd1Foot,
        Scale6InchAnd1Foot, Scale1FootAnd1Foot,
    }

    public enum OrthographicView
    {
        /// <summary>
        /// NonOrthoView is 0 and TopView through RightView run 1 to 6 in the listed order.
        /// </summary>
        NonOrthoView = 0, TopView, BottomView, FrontView, BackView, LeftView, RightView,
    }

    public enum SubentityType
    {
        /// <summary>
        /// Null through Vertex run 0 to 3; MlineSubentCache is set to 5, so 4 has no name and
        /// Class, Axis and Silhouette follow as 6, 7 and 8.
        /// </summary>
        Null = 0, Face, Edge, Vertex, MlineSubentCache = 5, Class, Axis, Silhouette,
    }

    /// <summary>The group codes of typed values (the DXF group codes).</summary>
    public enum DxfCode
    {
        /// <summary>
        /// Several names share one code (FirstEntityId and HeaderId are both -2, Text and XRefPath
        /// both 1), so ToString on such a value returns just one of its names and a switch cannot
        /// list two names of one value as separate cases.
        /// </summary>
        Invalid = -9999, XDictionary = -6, PReactors = -5, Operator = -4, XDataStart = -3, FirstEntityId = -2,
        HeaderId = -2, End = -1, Start = 0, Text = 1, XRefPath = 1, ShapeName = 2, BlockName = 2, AttributeTag = 2,
        SymbolTableName = 2, MlineStyleName = 2, SymbolTableRecordName = 2, AttributePrompt = 3, DimStyleName = 3,
        LinetypeProse = 3, TextFontFile = 3, Description = 3, DimPostString = 3, TextBigFontFile = 4,
        DimensionAlternativePrefixSuffix = 4, CLShapeName = 4, SymbolTableRecordComments = 4, Handle = 5,
        DimensionBlock = 5, LinetypeName = 6, DimBlk1 = 6, TextStyleName = 7, DimBlk2 = 7, LayerName = 8,
        /// <summary>
        /// Coordinate codes step by ten per axis: X = 10, Y = 20, Z = 30, and likewise NormalX/Y/Z
        /// = 210/220/230.
        /// </summary>
        CLShapeText = 9, XCoordinate = 10, YCoordinate = 20, ZCoordinate = 30, Elevation = 38, Thickness = 39,
        Real = 40, TxtSize = 40, ViewportHeight = 40, TxtStyleXScale = 41, ViewWidth = 41, TxtStylePSize = 42,
        ViewLensLength = 42, ViewFrontClip = 43, ViewBackClip = 44, ShapeXOffset = 44, ShapeYOffset = 45,
        ViewHeight = 45, ShapeScale = 46, PixelScale = 47, LinetypeScale = 48, DashLength = 49,
        MlineOffset = 49, LinetypeElement = 49, Angle = 50, ViewportSnapAngle = 50, ViewportTwist = 51,
        Visibility = 60, LayerLinetype = 61, Color = 62, HasSubentities = 66, ViewportVisibility = 67,
        ViewportActive = 68, ViewportNumber = 69, Int16 = 70, ViewMode = 71, CircleSides = 72,
        ViewportZoom = 73, ViewportIcon = 74, ViewportSnap = 75, ViewportGrid = 76, ViewportSnapStyle = 77,
        ViewportSnapPair = 78, RegAppFlags = 71, TxtStyleFlags = 71, LinetypeAlign = 72, LinetypePdc = 73,
        Int32 = 90, Subclass = 100, EmbeddedObjectStart = 101, ControlString = 102, DimVarHandle = 105,
        UcsOrg = 110, UcsOrientationX = 111, UcsOrientationY = 112, XReal = 140, ViewBrightness = 141,
        ViewContrast = 142, Int64 = 160, XInt16 = 170, NormalX = 210, NormalY = 220, NormalZ = 230,
        XXInt16 = 270, Int8 = 280, RenderMode = 281, Bool = 290, XTextString = 300, BinaryChunk = 310,
        ArbitraryHandle = 320, SoftPointerId = 330, HardPointerId = 340, SoftOwnershipId = 350,
        HardOwnershipId = 360, LineWeight = 370, PlotStyleNameType = 380, PlotStyleNameId = 390,
        ExtendedInt16 = 400, LayoutName = 410, ColorRgb = 420, ColorName = 430, Alpha = 440, GradientObjType = 450,
        GradientPatType = 451, GradientTintType = 452, GradientColCount = 453, GradientAngle = 460,
        GradientShift = 461, GradientTintVal = 462, GradientColVal = 463, GradientName = 470, Comment = 999,
        /// <summary>
        /// Extended data codes lie from 1000 to 1071 and repeat the same axis step:
        /// ExtendedDataXCoordinate = 1010, Y = 1020, Z = 1030.
        /// </summary>
        ExtendedDataAsciiString = 1000, ExtendedDataRegAppName = 1001, ExtendedDataControlString = 1002,
        ExtendedDataLayerName = 1003, ExtendedDataBinaryChunk = 1004, ExtendedDataHandle = 1005,
        ExtendedDataXCoordinate = 1010, ExtendedDataWorldXCoordinate = 1011, ExtendedDataWorldXDisp = 1012,
        ExtendedDataWorldXDir = 1013, ExtendedDataYCoordinate = 1020, ExtendedDataWorldYCoordinate = 1021,
        ExtendedDataWorldYDisp = 1022, ExtendedDataWorldYDir = 1023, ExtendedDataZCoordinate = 1030,
        ExtendedDataWorldZCoordinate = 1031, ExtendedDataWorldZDisp = 1032, ExtendedDataWorldZDir = 1033,
        ExtendedDataReal = 1040, ExtendedDataDist = 1041, ExtendedDataScale = 1042, ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071,
    }
}
