/*
 * Wraps a native formatted table data object as a managed LinkedTableData and defines a plain
 * row/column pair for addressing table cells. Create is a static factory that passes the native
 * pointer and ownership flag straight to the constructor, which hands them to the base wrapper.
 */
#pragma warning disable 1591

using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices {
	/// <summary>
	/// Wrapper class for AcDbFormattedTableData.
	/// </summary>
	[Wrapper("AcDbFormattedTableData")]
	public class FormattedTableData : LinkedTableData {
    /// <summary>
    /// Reinterprets the base pointer as the native formatted-table type without checking it.
    /// </summary>
    internal unsafe AcDbFormattedTableData *GetImpObj() {
      return (AcDbFormattedTableData *)(base.GetImpObj());
    }
    protected internal static FormattedTableData Create(IntPtr unmanagedPointer,[MarshalAs(UnmanagedType.U1)]bool autoDelete)
    {
            return new FormattedTableData(unmanagedPointer,autoDelete);
    }
    protected internal FormattedTableData(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete) {
    }
  }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// CellReference (Row/Column structure)
	/// </summary>
	public struct CellReference
	{
		/// <summary>
		/// Both fields default to zero, so a default CellReference points at the first row and
		/// column; the setters accept any int, negatives included.
		/// </summary>
		int mnRow;
		int mnColumn;
		/// <summary>
		/// Starts at field 0
		/// </summary>
		public int Row
		{
			set
			{
				mnRow=value;
			}
			get
			{
				return mnRow;
			}
		}
		/// <summary>
		/// Starts at field 0
		/// </summary>
		public int Column
		{
			set
			{
				mnColumn=value;
			}
			get
			{
				return mnColumn;
			}
		}
	}
}
#pragma warning restore 1591
