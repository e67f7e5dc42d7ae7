/*
 * Packages a block table record with a set of insertion points and alignment vectors as event
 * data, exposed through read-only properties.
 */
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public class BlockInsertionPointsEventArgs : EventArgs
	{
		private BlockTableRecord m_pBTR;

		private Point3dCollection m_pPts;

		private Vector3dCollection m_pDirs;

		private BlockInsertionPointsEventArgs()
		{
		}

		/// <summary>
		/// Keeps the three arguments exactly as passed, null included; nothing is validated or
		/// cloned.
		/// </summary>
		public BlockInsertionPointsEventArgs(BlockTableRecord blockTableRecord, Point3dCollection points, Vector3dCollection alignmentVectors)
		{
			m_pBTR = blockTableRecord;
			m_pPts = points;
			m_pDirs = alignmentVectors;
		}

		public BlockTableRecord BlockTableRecord
		{
			get
			{
				return m_pBTR;
			}
		}

		public Point3dCollection InsertionPoints
		{
			get
			{
				return m_pPts;
			}
		}

		public Vector3dCollection AlignmentVectors
		{
			get
			{
				return m_pDirs;
			}
		}
	}
}
