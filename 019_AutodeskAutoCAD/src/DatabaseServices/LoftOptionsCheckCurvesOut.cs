/*
 * Runs a native check of loft input curves against a LoftOptions object once, when the object is
 * built, and keeps three results as read-only flags: whether the curves are all open, all closed
 * and all planar. A nonzero status from the native call is passed to
 * Interop.ThrowExceptionForErrorStatus instead of being returned.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices;

public class LoftOptionsCheckCurvesOut
{
	internal bool m_allOpen;

	internal bool m_allClosed;

	internal bool m_allPlanar;

	internal unsafe LoftOptionsCheckCurvesOut(LoftOptions options, Entity[] crossSectionCurves, Entity[] guideCurves, Entity pathCurve, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
	{
		// The native call writes straight into the three fields through out parameters. The guide
		// array and path curve may be null, as the shorter overload passes them.
		int status = NativeMethods.LoftOptionsCheckCurves(options.GetImpObj(), crossSectionCurves, guideCurves, pathCurve, out m_allOpen, out m_allClosed, out m_allPlanar, displayErrorMessages);
		if (status != 0)
			Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(status);
	}

	/// <summary>
	/// Overload for cross sections only: it forwards null guides and a null path to the full
	/// constructor.
	/// </summary>
	internal LoftOptionsCheckCurvesOut(LoftOptions options, Entity[] crossSectionCurves, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
		: this(options, crossSectionCurves, null, null, displayErrorMessages)
	{
	}

	public bool AllOpen
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_allOpen;
	}

	public bool AllClosed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_allClosed;
	}

	public bool AllPlanar
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_allPlanar;
	}
}
