/*
 * Holds the description of a 2D NURBS curve (degree, rational and periodic flags, control points,
 * knots and weights). It exposes them through getter-only properties while internal code fills the
 * fields. Equals and both equality operators all route through IsEqualTo.
 */
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry {
  public struct NurbCurve2dData {

    /// <summary>
    /// The constructor allocates empty collections through init. A default(NurbCurve2dData) or a
    /// fresh array element skips this constructor, so its three collection fields stay null.
    /// </summary>
    public NurbCurve2dData() {
      init();
    }

    internal void init() {
      controlPoints = new Point2dCollection();
      knots = new KnotCollection();
      weights = new DoubleCollection();
    }

    /// <summary>
    /// These fields are written only by internal code, since the public properties have no setters.
    /// </summary>
    internal int degree;
    internal bool rational;
    internal bool periodic;
    internal Point2dCollection controlPoints;
    internal KnotCollection knots;
    internal DoubleCollection weights;

    public int Degree { get { return degree; } }
    public bool Rational { get { return rational; } }
    public bool Periodic { get { return periodic; } }

    public Point2dCollection ControlPoints {
      get {
        return controlPoints;
      }
    }

    public KnotCollection Knots {
      get {
        return knots;
      }
    }

    public DoubleCollection Weights {
      get {
        return weights;
      }
    }

    /// <summary>
    /// U1 marshals the bool result as a single byte across interop.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
      return obj is NurbCurve2dData && this == (NurbCurve2dData)obj;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEqualTo(NurbCurve2dData a) {
      // Compares the two flags and the three collection fields, each collection with its own ==
      // operator.
      return rational == a.rational
      && periodic == a.periodic
      && controlPoints == a.controlPoints
      && knots == a.knots
      && weights == a.weights;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(NurbCurve2dData a, NurbCurve2dData b) {
      return !a.IsEqualTo(b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(NurbCurve2dData a, NurbCurve2dData b) {
      return a.IsEqualTo(b);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }
  }
}
