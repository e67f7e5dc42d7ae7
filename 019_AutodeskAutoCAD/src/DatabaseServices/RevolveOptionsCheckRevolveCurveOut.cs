/*
 * Checks one profile curve for revolving about an axis, given as a point and a direction, with the
 * settings in a RevolveOptions object. The native call fills the closed, endpoints-on-axis and
 * planar flags, which are then readable only through getters. A nonzero status goes to
 * Interop.ThrowExceptionForErrorStatus.
 */
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices;

public class RevolveOptionsCheckRevolveCurveOut
{
	internal bool m_closed;

	internal bool m_endPointsOnAxis;

	internal bool m_planar;

	internal unsafe RevolveOptionsCheckRevolveCurveOut(RevolveOptions options, Entity curve, Point3d axisPnt, Vector3d axisDir, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
	{
		// Both options and curve are turned into native pointers with GetImpObj, so a null for
		// either fails here. The axis point and vector are passed by value.
		int status = NativeMethods.RevolveOptionsCheckRevolveCurve(options.GetImpObj(), curve.GetImpObj(), axisPnt, axisDir, out m_closed, out m_endPointsOnAxis, out m_planar, displayErrorMessages);
		if (status != 0)
			Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(status);
	}

	public bool Closed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_closed;
	}

	public bool EndPointsOnAxis
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_endPointsOnAxis;
	}

	public bool Planar
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_planar;
	}
}
