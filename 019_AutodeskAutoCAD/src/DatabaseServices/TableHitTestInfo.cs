namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;

  /// <summary>
  /// Reports the row and column a pointer hit in a table; a negative index means that axis was not
  /// hit.
  /// </summary>
  public struct TableHitTestInfo
  {
    internal int m_col;
    internal int m_row;

    public TableHitTestInfo()
    {
    }

    internal void init()
    {
    }

    public int Row {
      get { return m_row; }
    }

    public int Column {
      get { return m_col; }
    }

    /// <summary>
    /// Cell only when both indices are zero or greater; any negative index, such as -1, yields
    /// None.
    /// </summary>
    public TableHitTestType Type {
      get {
        TableHitTestType htType;

        if (m_row > -1 && m_col > -1)
          htType = TableHitTestType.Cell;
        else
          htType = TableHitTestType.None;

        return htType;
      }
    }

    /// <summary>
    /// Return a string representation of a TableHitTestInfo object which shows the Row and Column values.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return this.ToString(null);
    }

    /// <summary>
    /// Return a formatted string representation of a TableHitTestInfo object which shows the Row and Column values.
    /// </summary>
    /// <param name="provider"></param>
    /// <returns></returns>
    public string ToString(IFormatProvider provider)
    {
      // Column comes first, so column 2, row 5 prints as "(2,5)".
      return String.Format(provider, "({0},{1})", m_col, m_row);
    }
  }
}
