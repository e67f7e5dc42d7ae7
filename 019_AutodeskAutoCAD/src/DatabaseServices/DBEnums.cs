/*
 * Event-handler delegate types for wblock, database I/O and entity alignment, plus flag and code
 * enums for erasing, fields, grips, deep cloning, filers, dimension arrows, collisions, lighting
 * and visual styles. The [Flags] enums give each member its own bit so callers combine them with
 * |. The other enums are plain codes, several tied to a native type through Wrapper.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;


namespace Autodesk.AutoCAD.DatabaseServices
{
    // -------------- DatabaseServices Namespace ----------------

    // wblock
    public delegate void BeginWblockObjectsEventHandler(object sender, BeginWblockObjectsEventArgs e);
    public delegate void BeginWblockSelectedObjectsEventHandler(object sender, BeginWblockSelectedObjectsEventArgs e);
    public delegate void BeginWblockBlockEventHandler(object sender, BeginWblockBlockEventArgs e);
    public delegate void BeginWblockEntireDatabaseEventHandler(object sender, BeginWblockEntireDatabaseEventArgs e);

    // Database
    public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);

    // Entity
    public delegate void EntityAlignmentEventHandler(object sender, EntityAlignmentEventArgs e);

    // Erase flags
    [Flags]
    public enum EraseFlags
    {
        ZeroLengthCurve = 0x1,
        EmptyText = 0x2,
        /// <summary>
        /// -1 has every bit set, so a test against it finds ZeroLengthCurve, EmptyText and any
        /// other bit.
        /// </summary>
        AllEmptyObj = -1 // All of the above 
    }

    [Flags]
    public enum FieldCodeFlags : int
    {
        /// <summary>
        /// Nine single-bit options from 0x1 to 0x100; for example FieldCode | EvaluatedText = 0x3.
        /// </summary>
        FieldCode = 0x1,
        EvaluatedText = 0x2,
        EvaluatedChildren = 0x4,
        ObjectReference = 0x8,
        AddMarkers = 0x10,
        EscapeBackslash = 0x20,
        StripOptions = 0x40,
        PreserveFields = 0x80,
        TextField = 0x100
    }
   
    [Flags]
    public enum FieldFilingOptions : int
    {
        SkipFilingResult = 1
    }

    [Flags]
    public enum FieldState : int
    {
        Initialized = 0x1,
        Compiled = 0x2,
        Modified = 0x4,
        Evaluated = 0x8,
        HasCache = 0x10,
        HasFormattedString = 0x20
    }

    public enum FieldEvaluationStatus
    {
        /// <summary>
        /// Each status occupies its own bit, from 0x1 to 0x40.
        /// </summary>
        NotYetEvaluated = 0x1,
        Success = 0x2,
        EvaluatorNotFound = 0x4,
        SyntaxError = 0x8,
        InvalidCode = 0x10,
        InvalidContext = 0x20,
        OtherError = 0x40
    }

    // AcDb::GetGripPointsFlags
    [Flags ]
    public enum GetGripPointsFlags
    {
        /// <summary>
        /// Single bits, so a request can combine modes, e.g. GripPointsOnly | DynamicDimensionMode
        /// = 5.
        /// </summary>
        GripPointsOnly = 0x1,
        CyclableGripsOnly = 0x2,
        DynamicDimensionMode = 0x4
    }

    // AcDb::DeepCloneType
    [Wrapper("AcDb::DeepCloneType")]
    public enum DeepCloneType
    {
        Copy = 0,
        Explode,
        Block,
        XrefBind,
        SymbolTableMerge,
        /// <summary>
        /// Insert is pinned to 6, leaving 5 unnamed; Wblock through WblockObjects continue
        /// implicitly at 7 to 11.
        /// </summary>
        Insert = 6,
        Wblock,
        Objects,
        XrefInsert,
        InsertCopy,
        WblockObjects
    }

    // AcDb::FilerType
    [Wrapper("AcDb::FilerType")]
    public enum FilerType
    {
        /// <summary>
        /// Implicit numbering from 0 to 9, so inserting a member would shift every later code.
        /// </summary>
        FileFiler = 0,
        CopyFiler,
        UndoFiler,
        BagFiler,
        IdTranslateFiler,
        PageFiler,
        DeepCloneFiler,
        IdFiler,
        PurgeFiler,
        WblockCloneFiler
    }

    // AcDb::DimArrowFlags
    [Wrapper("AcDb::DimArrowFlags")]
    public enum DimArrowFlag
    {
        FirstArrow = 0,
        SecondArrow
    }

    // AcDb::CollisionType
    [Wrapper("AcDb::CollisionType")]
    public enum CollisionType
    {
        None = 0,
        Solid
    }

    [Wrapper("AcGiViewportTraits::DefaultLightingType")]
    public enum DefaultLightingType
    {
        OneDistantLight = 0,
        TwoDistantLights
    }

    [Wrapper("AcDbEntity::VisualStyleType")]
    public enum EntityVisualStyleType
    {
        /// <summary>
        /// Zero-based codes 0 to 2, so the default value is FullVisualStyle.
        /// </summary>
        FullVisualStyle = 0,
        FaceVisualStyle,
        EdgeVisualStyle
    }
}
