/*
 * Holds a boundary as an array of 3D entities and an array of 2D curves, with an orientation flag
 * for each; Equals and both operators all compare through IsEqualTo.
 */
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Geometry
{
	public struct CurveBoundaryData
	{
		/// <summary>
		/// IsEqualTo never reads this count, so two values that differ only here compare equal.
		/// </summary>
		internal int numElements;

		internal Entity3d[] curve3ds;

		internal Curve2d[] curve2ds;

		internal bool orientation3d;

		internal bool orientation2d;

		/// <summary>
		/// Returns the stored array itself, so changes the caller makes show up in this value and
		/// in every copy of the struct.
		/// </summary>
		public Entity3d[] GetCurve3ds()
		{
			return curve3ds;
		}

		public Curve2d[] GetCurve2ds()
		{
			return curve2ds;
		}

		public bool Orientation3d
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return orientation3d;
			}
		}

		public bool Orientation2d
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return orientation2d;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (!(obj is CurveBoundaryData))
			{
				return false;
			}
			CurveBoundaryData other = (CurveBoundaryData)obj;
			CurveBoundaryData curveBoundaryData = this;
			return curveBoundaryData.IsEqualTo(other);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(CurveBoundaryData a)
		{
			sbyte equal;
			// Arrays are compared by reference, not element by element: two values holding
			// separate arrays of identical curves are unequal, while copies of one value are
			// equal.
			if (orientation3d == a.orientation3d && orientation2d == a.orientation2d && curve3ds == a.curve3ds && curve2ds == a.curve2ds)
			{
				equal = 1;
			}
			else
			{
				equal = 0;
			}
			return (byte)equal != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(CurveBoundaryData a, CurveBoundaryData b)
		{
			CurveBoundaryData curveBoundaryData = a;
			bool notEqual;
			if (!curveBoundaryData.IsEqualTo(b))
			{
				notEqual = true;
			}
			else
			{
				notEqual = false;
			}
			return (byte)(notEqual ? 1 : 0) != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(CurveBoundaryData a, CurveBoundaryData b)
		{
			return a.IsEqualTo(b);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
