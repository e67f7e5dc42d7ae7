using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Represents a region of cells in a Table object.
  /// </summary>
  /// <remarks>
  /// Use TableRegion when working with arguments that represent portions of tables,
  /// such as HitTestContent, or CellsHaveContent.
  /// </remarks>
  [Obsolete("Use CellRange instead")]
  public struct TableRegion
  {
    /// <summary>
    /// The constructor stores its arguments as given. Nothing checks or reorders them, so a "min"
    /// field may exceed its "max" field.
    /// </summary>
    internal int m_minRow;
    internal int m_minCol;
    internal int m_maxRow;
    internal int m_maxCol;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="firstRow">Row index of the first row in the region.</param>
    /// <param name="firstColumn">Column index of the first column in the region </param>
    /// <param name="lastRow">Row index of the second row in the region </param>
    /// <param name="lastColumn">Column index of the second column in the region </param>
    public TableRegion(int firstRow,
                       int firstColumn,
                       int lastRow,
                       int lastColumn)
    {
      m_minRow = firstRow;
      m_minCol = firstColumn;
      m_maxRow = lastRow;
      m_maxCol = lastColumn;
    }

    /// <summary>
    /// Whether this TableRegion is null.
    /// </summary>
    public bool IsNull
    {
      // The bool is marshalled as a single byte for native callers.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // This is true whenever all four indexes are equal, so a one-cell region such as (3,3,3,3)
        // also reports null. The default value (0,0,0,0) is null.
        return
          m_minRow == m_minCol && 
          m_minCol == m_maxRow && 
          m_maxRow == m_maxCol;
      }
    }

    /// <summary>
    /// First row in the range,
    /// </summary>
    public int FirstRow
    {
      get
      {
        return m_minRow;
      }
    }

    /// <summary>
    /// First column in the range.
    /// </summary>
    public int FirstColumn
    {
      get
      {
        return m_minCol;
      }
    }

    /// <summary>
    /// Last row in the range.
    /// </summary>
    public int LastRow
    {
      get
      {
        return m_maxRow;
      }
    }

    /// <summary>
    /// Last column in the range.
    /// </summary>
    public int LastColumn
    {
      get
      {
        return m_maxCol;
      }
    }

    /// <summary>
    /// Overridden - Two Table Regions are equal if their row/column indexes
    /// are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(TableRegion t1, TableRegion t2)
    {
      return
        t1.m_maxCol == t2.m_maxCol && 
        t1.m_maxRow == t2.m_maxRow && 
        t1.m_minCol == t2.m_minCol && 
        t1.m_minRow == t2.m_minRow;
    }

    /// <summary>
    /// Overridden - Two Table Regions are not equal if their row/column indexes
    /// are not equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(TableRegion t1, TableRegion t2)
    {
      return !(t1 == t2);
    }

    /// <summary>
    /// Overridden - Returns whether tRegion and this TableRegion object are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object tRegion)
    {
      // A null argument, or a boxed value of any other type, compares unequal.
      if (!(tRegion is TableRegion))
        return false;
      return this == (TableRegion)tRegion;
    }

    /// <summary>
    /// Overridden - returns HashCode value for the TableRegion object.
    /// </summary>
    public override int GetHashCode()
    {
      // This packs the indexes in base 100. For example, min row 1, min col 2, max row 3 and max
      // col 4 give ((4*100+3)*100+1)*100+2 = 4030102. Indexes of 100 or more spill into the next
      // digit group, but equal regions still hash alike.
      return ((m_maxCol * 100 + m_maxRow) * 100 + m_minRow) * 100 + m_minCol;
    }
    /// <summary>
    /// Converts TableRegion to CellRange.
    /// </summary>
    public CellRange ToCellRange()
    {
      // The arguments keep the row, column, row, column order of the constructor above.
      CellRange tmp = new CellRange(m_minRow, m_minCol, m_maxRow, m_maxCol);
      return tmp;
    }
  }
}
