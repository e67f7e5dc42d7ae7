/*
 * Value type that describes a surface-surface intersection: the configuration on the left and
 * right of each of the two surfaces, the intersection type and a dimension. Equals, == and != all
 * reduce to IsEqualTo.
 */
namespace Autodesk.AutoCAD.Geometry;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public struct SurfaceSurfaceIntersectorConfigurations
{
	internal SurfaceSurfaceIntersectorConfiguration surf1Left;

	internal SurfaceSurfaceIntersectorConfiguration surf1Right;

	internal SurfaceSurfaceIntersectorConfiguration surf2Left;

	internal SurfaceSurfaceIntersectorConfiguration surf2Right;

	internal SurfaceSurfaceIntersectorType intType;

	internal int dim;

	public SurfaceSurfaceIntersectorConfiguration Surface1Left => surf1Left;

	public SurfaceSurfaceIntersectorConfiguration Surface2Left => surf2Left;

	public SurfaceSurfaceIntersectorConfiguration Surface1Right => surf1Right;

	public SurfaceSurfaceIntersectorConfiguration Surface2Right => surf2Right;

	public SurfaceSurfaceIntersectorType IntersectionType => intType;

	public int Dimension => dim;

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
		// Null, or a boxed value of another type, compares unequal instead of throwing.
		if (!(obj is SurfaceSurfaceIntersectorConfigurations))
		{
			return false;
		}
		SurfaceSurfaceIntersectorConfigurations other = (SurfaceSurfaceIntersectorConfigurations)obj;
		SurfaceSurfaceIntersectorConfigurations self = this;
		return self.IsEqualTo(other);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsEqualTo(SurfaceSurfaceIntersectorConfigurations a)
	{
		// Equal only when all four configurations, the type and the dimension match. A single
		// differing field, such as dim 1 against dim 0, makes the result false.
		if (surf1Left == a.surf1Left && surf1Right == a.surf1Right && surf2Left == a.surf2Left && surf2Right == a.surf2Right && intType == a.intType)
		{
			return dim == a.dim;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(SurfaceSurfaceIntersectorConfigurations a, SurfaceSurfaceIntersectorConfigurations b)
	{
		SurfaceSurfaceIntersectorConfigurations left = a;
		return !left.IsEqualTo(b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(SurfaceSurfaceIntersectorConfigurations a, SurfaceSurfaceIntersectorConfigurations b)
	{
		return a.IsEqualTo(b);
	}

	/// <summary>
	/// Delegates to ValueType.GetHashCode, which works from the struct's field values.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}
}
