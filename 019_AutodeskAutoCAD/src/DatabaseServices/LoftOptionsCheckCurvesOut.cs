using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// Results of checking loft curves as a set: whether all are open, all closed, or all planar.
/// </summary>
public class LoftOptionsCheckCurvesOut
{
	internal bool m_allOpen;

	internal bool m_allClosed;

	internal bool m_allPlanar;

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
