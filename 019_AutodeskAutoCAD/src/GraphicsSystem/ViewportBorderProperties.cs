/*
 * Immutable viewport border description holding a System.Drawing color and an integer weight,
 * fixed at construction.
 */
using System.Drawing;


namespace Autodesk.AutoCAD.GraphicsSystem;

public struct ViewportBorderProperties
{
	private Color m_color;

	private int m_weight;

	public Color Color
	{
		get
		{
			return m_color;
		}
	}

	public int Weight
	{
		get
		{
			return m_weight;
		}
	}

	public ViewportBorderProperties(Color color, int weight)
	{
		m_color = color;
		m_weight = weight;
	}
}
