/*
 * Table.cs exposes a table's rows and columns as indexable, enumerable collections. Each
 * collection keeps the table it was built from. Its indexer checks the index and builds a new Row
 * or Column from that table. Enumeration goes through RowsEnumerator or ColumnsEnumerator, which
 * are given the collection itself.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Reflection;
  using System.Collections.Generic;

  /// <summary>
  /// Class representing a row of a table
  /// </summary>

  [DefaultMember("Item")]
  public sealed class Row : CellRange
  {
    /// <summary>
    /// The range runs from column 0 to Columns.Count - 1 of row i. With 4 columns, row 2 covers
    /// cells (2,0) through (2,3).
    /// </summary>
    internal Row(Table table, int i) : base(table, i, 0, i, table.Columns.Count - 1)
    {
      // Keeps the table reachable until the base constructor has used it.
      GC.KeepAlive(table);
    }
  }

  /// <summary>
  /// An enumerable collection of rows
  /// </summary>

  public sealed partial class RowsCollection : System.Collections.Generic.IEnumerable<Row>
  {
    Table m_table;

    internal RowsCollection(Table table)
    {
      m_table = table;
    }

    #region IEnumerable<Row> Members

    internal System.Collections.IEnumerator IEnumerableGetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// The non-generic enumerator is routed through the generic GetEnumerator, so both forms
    /// enumerate the same way.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    public System.Collections.Generic.IEnumerator<Row> GetEnumerator()
    {
      return new RowsEnumerator(this);
    }

    public Row this[int i]
    {
      get
      {
        // Valid indexes are 0 through Count - 1. Each access builds a new Row, so two reads of one
        // index give distinct objects.
        if (i >= 0 && i < this.Count)
        {
          return new Row(m_table, i);
        }
        else
        {
          throw new ArgumentOutOfRangeException();
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// An enumerable collection of columns
  /// </summary>

  public sealed partial class ColumnsCollection : System.Collections.Generic.IEnumerable<Column>
  {
    Table m_table;

    internal ColumnsCollection(Table table)
    {
      m_table = table;
    }

    #region IEnumerable<Column> Members

    internal System.Collections.IEnumerator IEnumerableGetEnumerator()
    {
      return GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    public System.Collections.Generic.IEnumerator<Column> GetEnumerator()
    {
      return new ColumnsEnumerator(this);
    }

    public Column this[int i]
    {
      get
      {
        // Same bounds as the rows indexer. Any negative index or one at Count or above throws.
        if (i >= 0 && i < this.Count)
        {
          return new Column(m_table, i);
        }
        else
        {
          throw new ArgumentOutOfRangeException();
        }
      }
    }
    #endregion
  }

}
