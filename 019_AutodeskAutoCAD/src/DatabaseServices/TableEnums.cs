/*
 * Table cell and grid codes covering content layout, edge and grid line masks, cell options, and
 * drag and grip status. The [Flags] masks give each edge or line its own bit, so sets are built
 * with |.
 */
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Table Namespace

    // AcDb::CellContentLayout
    [Wrapper("AcDb::CellContentLayout")]
    public enum CellContentLayout
    {
        Flow = 0x1,
        StackedHorizontal = 0x2,
        StackedVertical = 0x4
    }

    [Flags]
    [Wrapper("AcDb::CellEdgeMasks")]
    public enum CellEdgeMasks
    {
        /// <summary>
        /// One bit per side; TopMask | LeftMask = 0x9 selects those two edges.
        /// </summary>
        TopMask = 0x1,
        RightMask = 0x2,
        BottomMask = 0x4,
        LeftMask = 0x8
    }

    // AcDb::CellOption
    [Wrapper("AcDb::CellOption")]
    [TypeConverter(typeof(EnumConverter))]
    public enum CellOption
    {
        None = 0,
        InheritCellFormat = 0x1
    }

    // AcDb::DragStatus
    [Wrapper("AcDb::DragStatus")]
    public enum DragStatus
    {
        DragStart = 0,
        DragEnd = 1,
        DragAbort = 2
    }

    // AcDb::GridLineStyle
    [Wrapper("AcDb::GridLineStyle")]
    public enum GridLineStyle
    {
        Single = 0x1,
        Double = 0x2
    }

    // AcDb::GridLineType
    [Flags]
    [Wrapper("AcDb::GridLineType")]
    public enum GridLineType
    {
        /// <summary>
        /// 0 means no line, so ANDing a mask with a set that shares no bits gives InvalidGridLine.
        /// </summary>
        InvalidGridLine = 0x0,
        HorizontalTop = 0x1,
        HorizontalInside = 0x2,
        HorizontalBottom = 0x4,
        VerticalLeft = 0x8,
        VerticalInside = 0x10,
        VerticalRight = 0x20,
        /// <summary>
        /// Composite masks: horizontal 0x7 = 1|2|4, vertical 0x38 = 8|16|32, outer 0x2d =
        /// top|bottom|left|right (45), inner 0x12 = 2|16, and all 0x3f (63).
        /// </summary>
        HorizontalGridLines = 0x7,
        VerticalGridLines = 0x38,
        OuterGridLines = 0x2d,
        InnerGridLines = 0x12,
        AllGridLines = 0x3f
    }

    // AcDb::GripStatus
    [Wrapper("AcDb::GripStatus")]
    public enum GripStatus
    {
        GripsDone = 0,
        GripsToBeDeleted = 1,
        DimDataToBeDeleted = 2
    }
}
