using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A vector in the plane. The layout is exactly two doubles (x, y), because the struct is
    /// handed to the native core by pointer.
    /// </summary>
    [Wrapper("AcGeVector2d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Vector2d
    {
        private double _x;
        private double _y;

        public Vector2d(double x, double y)
        {
            _x = x;
            _y = y;
        }

        public static Vector2d XAxis => new Vector2d(1.0, 0.0);

        public static Vector2d YAxis => new Vector2d(0.0, 1.0);

        public double X => _x;

        public double Y => _y;

        public double Length => Math.Sqrt(_x * _x + _y * _y);

        /// <summary>
        /// The unit vector of the same direction; a zero vector is returned unchanged.
        /// </summary>
        public Vector2d GetNormal()
        {
            double length = Length;
            return length == 0.0 ? this : new Vector2d(_x / length, _y / length);
        }

        public Vector2d Negate()
        {
            return new Vector2d(-_x, -_y);
        }

        public double DotProduct(Vector2d vector)
        {
            return _x * vector._x + _y * vector._y;
        }

        /// <summary>
        /// Applies the upper-left 2x2 part of the matrix; a vector is not moved by translation.
        /// </summary>
        public Vector2d TransformBy(Matrix2d leftSide)
        {
            return new Vector2d(
                leftSide[0, 0] * _x + leftSide[0, 1] * _y,
                leftSide[1, 0] * _x + leftSide[1, 1] * _y);
        }

        public bool IsEqualTo(Vector2d vector)
        {
            return IsEqualTo(vector, Tolerance.Global);
        }

        /// <summary>
        /// True when the length of the difference is at most tolerance.EqualVector.
        /// </summary>
        public bool IsEqualTo(Vector2d vector, Tolerance tolerance)
        {
            return (this - vector).Length <= tolerance.EqualVector;
        }

        public double[] ToArray()
        {
            return new double[] { _x, _y };
        }

        public static Vector2d operator +(Vector2d a, Vector2d b)
        {
            return new Vector2d(a._x + b._x, a._y + b._y);
        }

        public static Vector2d operator -(Vector2d a, Vector2d b)
        {
            return new Vector2d(a._x - b._x, a._y - b._y);
        }

        public static Vector2d operator -(Vector2d vector)
        {
            return vector.Negate();
        }

        public static Vector2d operator *(Vector2d vector, double factor)
        {
            return new Vector2d(vector._x * factor, vector._y * factor);
        }

        public static Vector2d operator *(double factor, Vector2d vector)
        {
            return vector * factor;
        }

        public static Vector2d operator /(Vector2d vector, double divisor)
        {
            return new Vector2d(vector._x / divisor, vector._y / divisor);
        }

        /// <summary>
        /// Compares within Tolerance.Global, like Equals.
        /// </summary>
        public static bool operator ==(Vector2d a, Vector2d b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public static bool operator !=(Vector2d a, Vector2d b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2d other && IsEqualTo(other, Tolerance.Global);
        }

        /// <summary>
        /// Hashes the exact components, so vectors equal within tolerance may hash differently.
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
