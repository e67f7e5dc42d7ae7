/*
 * Multiline text column types and flow directions, both numbered from 0.
 */
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbMText::ColumnType")]
    public enum ColumnType
    {
        NoColumns = 0,
        StaticColumns = 1,
        DynamicColumns = 2
    }

    /// <summary>
    /// EnumConverter lets property grids and other TypeDescriptor users show and parse members by
    /// name.
    /// </summary>
    [Wrapper("AcDbMText::FlowDirection")]
    [TypeConverter(typeof(EnumConverter))]
    public enum FlowDirection
    {
        NotSet = 0,
        LeftToRight,
        RightToLeft,
        TopToBottom,
        BottomToTop,
        ByStyle
    }
}
