/*
 * Managed enums and one struct covering auditing, value formatting, file lookup, detail views,
 * dynamic block property units and table grid properties. Each type carries a Wrapper attribute
 * naming a native type, so the numeric values are what must stay fixed; renumbering a member
 * changes its meaning on that side.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbAuditInfo::AuditPass")]
    public enum AuditPass
    {
        /// <summary>
        /// Numbering starts at 1, so default(AuditPass) is 0, which names no member.
        /// </summary>
        Pass1 = 1,
        Pass2
    }

    [Wrapper("AcValue::FormatOption")]
    public enum FormatOption
    {
        FormatOptionNone = 0,
        ForEditing,
        ForExpression,
        /// <summary>
        /// UseMaximumPrecision and IgnoreMtextFormat are separate bits that can be OR-ed onto the
        /// other options, e.g. ForEditing | UseMaximumPrecision = 5.
        /// </summary>
        UseMaximumPrecision = 4,
        IgnoreMtextFormat = 8
    }

    [Wrapper("AcDbHostApplicationServices::FindFileHint")]
    public enum FindFileHint
    {
        Default,
        FontFile,
        CompiledShapeFile,
        TrueTypeFontFile,
        EmbeddedImageFile,
        XRefDrawing,
        PatternFile,
        ArxApplication,
        FontMapFile,
        UnderlayFile
    }

    [Wrapper("AcDbDetailViewStyle::ModelEdge")]
    public enum DetailViewModelEdge
    {
        Smooth,
        SmoothWithBorder,
        SmoothWithConnectionLine,
        Jagged
    }

    [Wrapper("AcDbDetailSymbol::OverriddenProperty")]
    public enum DetailSymbolOverriddenProperty
    {
        ModelEdge = 0x1,
        IdentifierPosition = 0x2
    }

    [Wrapper("AcDbDetailSymbol::BoundaryType")]
    public enum DetailSymbolBoundaryType
    {
        CircularBoundary,
        RectangularBoundary,
        CustomBoundary
    }

    [Wrapper("AcDbDetailViewStyle::IdentifierPlacement")]
    public enum DetailViewIdentifierPlacement
    {
        OutsideBoundary,
        OutsideBoundaryWithLeader,
        OnBoundary,
        OnBoundaryWithLeader
    }

    [Wrapper("AcDbDynBlockReferenceProperty::UnitsType")]
    public enum DynamicBlockReferencePropertyUnitsType
    {
        NoUnits,
        Angular,
        Distance,
        Area
    }

    /// <summary>
    /// A value type: assigning or passing it copies its fields, so an edit to a copy does not reach
    /// the original.
    /// </summary>
    [Wrapper("AcGridProp")]
    public struct GridPropertyParameter
    {
        public GridProperties PropertyMask;
        public GridLineStyle LineStyle;
        public LineWeight LineWeight;
        public ObjectId Linetype;       

        public Colors.Color Color;

        public Visibility Visibility;
        public double DoubleLineSpacing;
    }
}
