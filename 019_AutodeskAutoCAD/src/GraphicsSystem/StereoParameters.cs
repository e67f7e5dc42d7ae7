/*
 * Immutable pair of stereo magnitude and parallax values, set together in the constructor and read
 * back unchanged.
 */
using Autodesk.AutoCAD.Geometry;


namespace Autodesk.AutoCAD.GraphicsSystem;

public struct StereoParameters
{
	private double m_magnitude;

	private double m_parallax;

	public double Magnitude
	{
		get
		{
			return m_magnitude;
		}
	}

	public double Parallax
	{
		get
		{
			return m_parallax;
		}
	}

	public StereoParameters(double magnitude, double parallax)
	{
		m_magnitude = magnitude;
		m_parallax = parallax;
	}
}
