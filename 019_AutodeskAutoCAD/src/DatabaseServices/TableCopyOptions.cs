using System;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Defines copy operations applicable to a table
  /// </summary>
  [Wrapper("AcDb::TableCopyOption")]
  [Flags]
  public enum TableCopyOptions : int
  {
    /// <summary>
    /// No options
    /// </summary>
    None = 0,
    /// <summary>
    /// Expands or contracts resulting table
    /// </summary>
    ExpandOrContractTable = 1,
    /// <summary>
    /// Skip the whole table content
    /// </summary>
    SkipContent = 2,
    /// <summary>
    /// Skip the value part of content
    /// </summary>
    SkipValue = 4,
    /// <summary>
    /// Skip the field part of content
    /// </summary>
    SkipField = 8,
    /// <summary>
    /// Skip the formula part of content
    /// </summary>
    SkipFormula = 16,
    /// <summary>
    /// Skip the block part of content
    /// </summary>
    SkipBlock = 32,
    /// <summary>
    /// Skip the data link part of content
    /// </summary>
    SkipDataLink = 64,
    /// <summary>
    /// Skip the label cells
    /// </summary>
    SkipLabelCell = 128,
    /// <summary>
    /// Skip the table data cell
    /// </summary>
    SkipDataCell = 256,
    /// <summary>
    /// Skip the whole format part
    /// </summary>
    SkipFormat = 512,
    /// <summary>
    /// Skip any cell format
    /// </summary>
    SkipCellStyle = 1024,
    /// <summary>
    /// Not used
    /// </summary>
    ConvertFormatToOverrides = 2048,
    /// <summary>
    /// Skip any cell state
    /// </summary>
    SkipCellState = 4096,
    /// <summary>
    /// Skip any content format
    /// </summary>
    SkipContentFormat = 8192,
    /// <summary>
    /// Don't apply content format to cells with dissimilar content
    /// </summary>
    SkipDissimilarContentFormat = 16384,
    /// <summary>
    /// Skip the whole geometry part
    /// </summary>
    SkipGeometry = 32768,
    /// <summary>
    /// Skip any cell merges or cell span
    /// </summary>
    SkipMerges = 65536,
    /// <summary>
    /// Copy to the full range of the table, even if the source table is smaller
    /// </summary>
    FillTarget = 131072,
    /// <summary>
    /// Overwrite read-only content information
    /// </summary>
    OverwriteReadOnlyContent = 262144,
    /// <summary>
    /// Overwrite read-only format information
    /// </summary>
    OverwriteReadOnlyFormat = 524288,
    /// <summary>
    /// Overwrite content information modified after update
    /// </summary>
    OverwriteContentModifiedAfterUpdate = 1048576,
    /// <summary>
    /// Overwrite format information modified after update
    /// </summary>
    OverwriteFormatModifiedAfterUpdate = 2097152,
    /// <summary>
    /// Copy only content modified after update
    /// </summary>
    OnlyContentModifiedAfterUpdate = 4194304,
    /// <summary>
    /// Copy only format modified after update
    /// </summary>
    OnlyFormatModifiedAfterUpdate = 8388608,
    /// <summary>
    /// Transfer row heights
    /// </summary>
    TableCopyRowHeight = 16777216,
    /// <summary>
    /// Transfer column widths
    /// </summary>
    TableCopyColumnWidth = 33554432,
  };

  /// <summary>
  /// Defines the iterator options applicable to a table
  /// </summary>
  [Wrapper("AcDb::TableIteratorOption")]
  public enum TableEnumeratorOption : int
  {
    /// <summary>
    /// No options
    /// </summary>
    None = 0,
    /// <summary>
    /// Iterate selection set
    /// </summary>
    IterateSelection = 1,
    /// <summary>
    /// Iterate rows
    /// </summary>
    IterateRows = 2,
    /// <summary>
    /// Iterate columns
    /// </summary>
    IterateColumns = 4,
    /// <summary>
    /// Skip the content-read-only cells
    /// </summary>
    SkipReadOnlyContent = 16,
    /// <summary>
    /// Skip the format-read-only cells
    /// </summary>
    SkipReadOnlyFormat = 32,
    /// <summary>
    /// Skip cells that are part of a row merging or column merging
    /// </summary>
    SkipMerged = 64,
  }
}
