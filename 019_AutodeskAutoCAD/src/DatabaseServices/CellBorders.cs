/*
 * Hands out the six border lines of one cell range (the four outer edges plus the inner horizontal
 * and vertical lines), each as a CellBorder built over the same range with its own grid-line type.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	public sealed class CellBorders
	{
		private CellRange m_cell;

		internal CellBorders(CellRange cell)
		{
			m_cell = cell;
		}

		public CellBorder Left
		{
			get
			{
				// A new CellBorder is built on each read, so two reads give distinct objects over
				// the same range.
				return new CellBorder(m_cell, AcDb.GridLineType.LEFT);
			}
		}

		public CellBorder Top
		{
			get
			{
				return new CellBorder(m_cell, AcDb.GridLineType.TOP);
			}
		}

		public CellBorder Right
		{
			get
			{
				return new CellBorder(m_cell, AcDb.GridLineType.RIGHT);
			}
		}

		public CellBorder Bottom
		{
			get
			{
				return new CellBorder(m_cell, AcDb.GridLineType.BOTTOM);
			}
		}

		public CellBorder Horizontal
		{
			get
			{
				return new CellBorder(m_cell, AcDb.GridLineType.HORZ_INNER);
			}
		}

		public CellBorder Vertical
		{
			get
			{
				return new CellBorder(m_cell, AcDb.GridLineType.VERT_INNER);
			}
		}
	}
}
