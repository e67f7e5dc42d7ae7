using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A point in the plane. The layout is exactly two doubles (x, y), because the struct is
    /// handed to the native core by pointer.
    /// </summary>
    [Wrapper("AcGePoint2d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Point2d
    {
        private double _x;
        private double _y;

        public Point2d(double x, double y)
        {
            _x = x;
            _y = y;
        }

        /// <summary>
        /// Copies the two doubles at the address of a native point.
        /// </summary>
        internal unsafe Point2d(IntPtr nativePoint)
        {
            double* p = (double*)nativePoint.ToPointer();
            _x = p[0];
            _y = p[1];
        }

        public static Point2d Origin => new Point2d(0.0, 0.0);

        public double X => _x;

        public double Y => _y;

        /// <summary>
        /// Applies the full 3x3 matrix to the point (x, y, 1); a projective last row divides by
        /// the resulting w.
        /// </summary>
        public Point2d TransformBy(Matrix2d leftSide)
        {
            double x = leftSide[0, 0] * _x + leftSide[0, 1] * _y + leftSide[0, 2];
            double y = leftSide[1, 0] * _x + leftSide[1, 1] * _y + leftSide[1, 2];
            double w = leftSide[2, 0] * _x + leftSide[2, 1] * _y + leftSide[2, 2];
            if (w != 1.0 && w != 0.0)
            {
                x /= w;
                y /= w;
            }
            return new Point2d(x, y);
        }

        public Vector2d GetVectorTo(Point2d point)
        {
            return new Vector2d(point._x - _x, point._y - _y);
        }

        public double DistanceTo(Point2d point)
        {
            return GetVectorTo(point).Length;
        }

        public bool IsEqualTo(Point2d point)
        {
            return IsEqualTo(point, Tolerance.Global);
        }

        /// <summary>
        /// True when the distance between the points is at most tolerance.EqualPoint.
        /// </summary>
        public bool IsEqualTo(Point2d point, Tolerance tolerance)
        {
            return DistanceTo(point) <= tolerance.EqualPoint;
        }

        public double[] ToArray()
        {
            return new double[] { _x, _y };
        }

        public static Point2d operator +(Point2d point, Vector2d vector)
        {
            return new Point2d(point._x + vector.X, point._y + vector.Y);
        }

        public static Point2d operator -(Point2d point, Vector2d vector)
        {
            return new Point2d(point._x - vector.X, point._y - vector.Y);
        }

        public static Vector2d operator -(Point2d a, Point2d b)
        {
            return new Vector2d(a._x - b._x, a._y - b._y);
        }

        /// <summary>
        /// Compares within Tolerance.Global, like Equals.
        /// </summary>
        public static bool operator ==(Point2d a, Point2d b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public static bool operator !=(Point2d a, Point2d b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        public override bool Equals(object obj)
        {
            return obj is Point2d other && IsEqualTo(other, Tolerance.Global);
        }

        /// <summary>
        /// Hashes the exact coordinates, so points equal within tolerance may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return _x.GetHashCode() * 397 ^ _y.GetHashCode();
            }
        }

        /// <summary>
        /// "(x,y)" with invariant-culture numbers.
        /// </summary>
        public override string ToString()
        {
            return "(" + _x.ToString(CultureInfo.InvariantCulture) + "," +
                _y.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }
}
