using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Defines the style overrides applicable to a table or a cell
  /// </summary>
  [Wrapper("AcDbTable::TableStyleOverrides")]
  public enum TableStyleOverride : int
  {
    /// <summary>
    /// Indicates whether the title row is part of this table override
    /// </summary>
    TitleSuppressed = 1,
    /// <summary>
    /// Indicates whether the header row is part of this table override
    /// </summary>
    HeaderSuppressed = 2,
    /// <summary>
    /// Indicates flow direction
    /// </summary>
    FlowDirection = 3,
    /// <summary>
    /// Default horizontal cell margin for table cell styles. This margin is the gap between the left and right edges of the cell borders and the cell content.
    /// </summary>
    HorizontalCellMargin = 4,
    /// <summary>
    /// Default vertical cell margin for table cell styles. This margin is the gap between the top and bottom edges of the cell borders and the cell content.
    /// </summary>
    VerticalCellMargin = 5,

    /// <summary>
    /// Color of the title rows. Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowColor = 6,
    /// <summary>
    /// Color of the header rows. Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowColor = 7,
    /// <summary>
    /// Color of the data rows. Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowColor = 8,
    /// <summary>
    /// Uses background fill none for title row. Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowFillNone = 9,
    /// <summary>
    /// Uses background fill none for header row. Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowFillNone = 10,
    /// <summary>
    /// Uses background fill none for data row. Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowFillNone = 11,
    /// <summary>
    /// Background color of the title row. Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowFillColor = 12,
    /// <summary>
    /// Background color of the header row. Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowFillColor = 13,
    /// <summary>
    /// Background color of the data row. Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowFillColor = 14,
    /// <summary>
    /// Content alignment for the title row. Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowAlignment = 15,
    /// <summary>
    /// Content alignment for the header row. Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowAlignment = 16,
    /// <summary>
    /// Content alignment for the data row. Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowAlignment = 17,
    /// <summary>
    /// Text style name for the title row. Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowTextStyle = 18,
    /// <summary>
    /// Text style name for the header row. Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowTextStyle = 19,
    /// <summary>
    /// Text style name for the data row. Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowTextStyle = 20,
    /// <summary>
    /// Text style height for the title row, in drawing units. Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowTextHeight = 21,
    /// <summary>
    /// Text style height for the header row, in drawing units. Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowTextHeight = 22,
    /// <summary>
    /// Text style height for the data row, in drawing units. Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowTextHeight = 23,
    /// <summary>
    /// Used with cell class TableCellClass.Title.
    /// </summary>
    TitleRowDataType = 24,
    /// <summary>
    /// Used with cell class TableCellClass.Header.
    /// </summary>
    HeaderRowDataType = 25,
    /// <summary>
    /// Used with cell class TableCellClass.Data.
    /// </summary>
    DataRowDataType = 26,

    /// <summary>
    /// Color of the top horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalTopColor = 40,
    /// <summary>
    /// Color of the inside horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalInsideColor = 41,
    /// <summary>
    /// Color of the bottom horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalBottomColor = 42,
    /// <summary>
    /// Color of the left vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalLeftColor = 43,
    /// <summary>
    /// Color of the inside vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalInsideColor = 44,
    /// <summary>
    /// Color of the right vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalRightColor = 45,
    /// <summary>
    /// Color of the top horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalTopColor = 46,
    /// <summary>
    /// Color of the inside horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalInsideColor = 47,
    /// <summary>
    /// Color of the bottom horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalBottomColor = 48,
    /// <summary>
    /// Color of the left vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalLeftColor = 49,
    /// <summary>
    /// Color of the inside vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalInsideColor = 50,
    /// <summary>
    /// Color of the right vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalRightColor = 51,
    /// <summary>
    /// Color of the top horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalTopColor = 52,
    /// <summary>
    /// Color of the inside horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalInsideColor = 53,
    /// <summary>
    /// Color of the bottom horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalBottomColor = 54,
    /// <summary>
    /// Color of the left vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalLeftColor = 55,
    /// <summary>
    /// Color of the inside vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalInsideColor = 56,
    /// <summary>
    /// Color of the right vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalRightColor = 57,

    /// <summary>
    /// Line weight of the top horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalTopLineWeight = 70,
    /// <summary>
    /// Line weight of the inside horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalInsideLineWeight = 71,
    /// <summary>
    /// Line weight of the bottom horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalBottomLineWeight = 72,
    /// <summary>
    /// Line weight of the left vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalLeftLineWeight = 73,
    /// <summary>
    /// Line weight of the inside vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalInsideLineWeight = 74,
    /// <summary>
    /// Line weight of the right vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalRightLineWeight = 75,
    /// <summary>
    /// Line weight of the top horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalTopLineWeight = 76,
    /// <summary>
    /// Line weight of the inside horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalInsideLineWeight = 77,
    /// <summary>
    /// Line weight of the bottom horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalBottomLineWeight = 78,
    /// <summary>
    /// Line weight of the left vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalLeftLineWeight = 79,
    /// <summary>
    /// Line weight of the inside vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalInsideLineWeight = 80,
    /// <summary>
    /// Line weight of the right vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalRightLineWeight = 81,
    /// <summary>
    /// Line weight of the top horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalTopLineWeight = 82,
    /// <summary>
    /// Line weight of the inside horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalInsideLineWeight = 83,
    /// <summary>
    /// Line weight of the bottom horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalBottomLineWeight = 84,
    /// <summary>
    /// Line weight of the left vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalLeftLineWeight = 85,
    /// <summary>
    /// Line weight of the inside vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalInsideLineWeight = 86,
    /// <summary>
    /// Line weight of the right vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalRightLineWeight = 87,

    /// <summary>
    /// Visibility of the top horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalTopVisibility = 100,
    /// <summary>
    /// Visibility of the inside horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalInsideVisibility = 101,
    /// <summary>
    /// Visibility of the bottom horizontal grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleHorizontalBottomVisibility = 102,
    /// <summary>
    /// Visibility of the left vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalLeftVisibility = 103,
    /// <summary>
    /// Visibility of the inside vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalInsideVisibility = 104,
    /// <summary>
    /// Visibility of the right vertical grid line. Used with cell class TableCellClass.Title.  
    /// </summary>
    TitleVerticalRightVisibility = 105,
    /// <summary>
    /// Visibility of the top horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalTopVisibility = 106,
    /// <summary>
    /// Visibility of the inside horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalInsideVisibility = 107,
    /// <summary>
    /// Visibility of the bottom horizontal grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderHorizontalBottomVisibility = 108,
    /// <summary>
    /// Visibility of the left vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalLeftVisibility = 109,
    /// <summary>
    /// Visibility of the inside vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalInsideVisibility = 110,
    /// <summary>
    /// Visibility of the right vertical grid line. Used with cell class TableCellClass.Header.  
    /// </summary>
    HeaderVerticalRightVisibility = 111,
    /// <summary>
    /// Visibility of the top horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalTopVisibility = 112,
    /// <summary>
    /// Visibility of the inside horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalInsideVisibility = 113,
    /// <summary>
    /// Visibility of the bottom horizontal grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataHorizontalBottomVisibility = 114,
    /// <summary>
    /// Visibility of the left vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalLeftVisibility = 115,
    /// <summary>
    /// Visibility of the inside vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalInsideVisibility = 116,
    /// <summary>
    /// Visibility of the right vertical grid line. Used with cell class TableCellClass.Data.  
    /// </summary>
    DataVerticalRightVisibility = 117,

    /// <summary>
    /// Default cell content alignment in a cell style
    /// </summary>
    CellAlignment = 130,
    /// <summary>
    /// Uses a no fill background for cells of a given style
    /// </summary>
    CellBackgroundFillNone = 131,
    /// <summary>
    /// Background color of a cell style
    /// </summary>
    CellBackgroundColor = 132,
    /// <summary>
    /// Color of the content of the cell
    /// </summary>
    CellContentColor = 133,
    /// <summary>
    /// Text style name of a cell style
    /// </summary>
    CellTextStyle = 134,
    /// <summary>
    /// Default text style height for cells of a given style
    /// </summary>
    CellTextHeight = 135,
    /// <summary>
    /// Top horizontal grid line color for cells of a given style
    /// </summary>
    CellTopGridColor = 136,
    /// <summary>
    /// Right vertical grid line color for cells of a given style
    /// </summary>
    CellRightGridColor = 137,
    /// <summary>
    /// Bottom horizontal grid line color for cells of a given style
    /// </summary>
    CellBottomGridColor = 138,
    /// <summary>
    /// Left vertical grid line color for cells of a given style
    /// </summary>
    CellLeftGridColor = 139,
    /// <summary>
    /// Top horizontal grid line weight for cells of a given style
    /// </summary>
    CellTopGridLineWeight = 140,
    /// <summary>
    /// Right vertical grid line weight for cells of a given style
    /// </summary>
    CellRightGridLineWeight = 141,
    /// <summary>
    /// Bottom horizontal grid line weight for cells of a given style
    /// </summary>
    CellBottomGridLineWeight = 142,
    /// <summary>
    /// Left vertical grid line weight for cells of a given style
    /// </summary>
    CellLeftGridLineWeight = 143,
    /// <summary>
    /// Top horizontal grid line visibility flag for cells of a given style
    /// </summary>
    CellTopVisibility = 144,
    /// <summary>
    /// right vertical grid line visibility flag for cells of a given style
    /// </summary>
    CellRightVisibility = 145,
    /// <summary>
    /// bottom horizontal grid line visibility flag for cells of a given style
    /// </summary>
    CellBottomVisibility = 146,
    /// <summary>
    /// Left vertical grid line visibility flag for cells of a given style
    /// </summary>
    CellLeftVisibility = 147,
    /// <summary>
    /// Data type of the content of the cell
    /// </summary>
    CellDataType = 148,

  };
}
