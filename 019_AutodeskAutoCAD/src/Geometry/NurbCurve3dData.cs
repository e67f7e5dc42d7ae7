/*
 * Holds a NURBS curve description: degree, rational and periodic flags, control points, knots and
 * weights. The fields are internal, so only this assembly fills them, and the public properties
 * only read them. Equality checks the two flags and the three collections.
 */
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry;

public struct NurbCurve3dData
{
	internal int degree;

	internal bool rational;

	internal bool periodic;

	internal Point3dCollection controlPoints;

	internal KnotCollection knots;

	internal DoubleCollection weights;

	/// <summary>
	/// Runs only for an explicit new NurbCurve3dData(), so default values and array elements keep
	/// all three collections null.
	/// </summary>
	public NurbCurve3dData()
	{
		init();
	}

	/// <summary>
	/// Replaces any existing collections with new empty ones.
	/// </summary>
	internal void init()
	{
		controlPoints = new Point3dCollection();
		knots = new KnotCollection();
		weights = new DoubleCollection();
	}

	public int Degree => degree;

	public bool Rational
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return rational;
		}
	}

	public bool Periodic
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return periodic;
		}
	}

	public Point3dCollection ControlPoints => controlPoints;

	public KnotCollection Knots => knots;

	public DoubleCollection Weights => weights;

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
		if (!(obj is NurbCurve3dData))
		{
			return false;
		}
		NurbCurve3dData obj2 = (NurbCurve3dData)obj;
		NurbCurve3dData obj3 = this;
		// Compares a copy of this struct with the unboxed argument.
		return obj3.IsEqualTo(obj2);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsEqualTo(NurbCurve3dData a)
	{
		// Degree is not compared. The casts select DisposableWrapper's == operator for points and
		// knots, while weights compare as object references, so two separate collections with
		// equal values differ.
		return rational == a.rational && periodic == a.periodic && (DisposableWrapper)controlPoints == (DisposableWrapper)a.controlPoints && (DisposableWrapper)knots == (DisposableWrapper)a.knots && (object)weights == (object)a.weights;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(NurbCurve3dData a, NurbCurve3dData b)
	{
		NurbCurve3dData obj = a;
		return !obj.IsEqualTo(b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(NurbCurve3dData a, NurbCurve3dData b)
	{
		return a.IsEqualTo(b);
	}

	public override int GetHashCode()
	{
		// This is ValueType's hash, which does not go through IsEqualTo.
		return base.GetHashCode();
	}
}
