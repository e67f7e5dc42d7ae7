/*
 * Checks one curve against a SweepOptions object and stores what the native check reports: a
 * Planarity value, a point, a vector, whether the curve is closed and an approximate arc length.
 */
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices;

public class SweepOptionsCheckSweepCurveOut
{
	internal Planarity m_planarity;

	internal Point3d m_pnt;

	internal Vector3d m_vec;

	internal bool m_closed;

	internal double m_approxArcLength;

	internal unsafe SweepOptionsCheckSweepCurveOut(SweepOptions options, Entity curve, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
	{
		// One native call fills all five fields through out parameters. A nonzero status is handed
		// to Interop.ThrowExceptionForErrorStatus.
		int status = NativeMethods.SweepOptionsCheckSweepCurve(options.GetImpObj(), curve.GetImpObj(), out m_planarity, out m_pnt, out m_vec, out m_closed, out m_approxArcLength, displayErrorMessages);
		if (status != 0)
			Interop.ThrowExceptionForErrorStatus(status);
	}

	public Planarity Planarity => m_planarity;

	public Point3d Point => m_pnt;

	public Vector3d Vector => m_vec;

	public bool Closed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_closed;
	}

	/// <summary>
	/// Marks the length as a distance for code that reads the UnitType attribute.
	/// </summary>
	[UnitType(UnitType.Distance)]
	public double ApproximateArcLength => m_approxArcLength;
}
