using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A vector in 3D space. The layout is exactly three doubles (x, y, z), because the struct is
    /// handed to the native core by pointer.
    /// </summary>
    [Wrapper("AcGeVector3d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Vector3d
    {
        private double _x;
        private double _y;
        private double _z;

        public Vector3d(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>
        /// Copies the three doubles at a native vector.
        /// </summary>
        internal unsafe Vector3d(void* nativeVector)
        {
            double* p = (double*)nativeVector;
            _x = p[0];
            _y = p[1];
            _z = p[2];
        }

        public static Vector3d XAxis => new Vector3d(1.0, 0.0, 0.0);

        public static Vector3d YAxis => new Vector3d(0.0, 1.0, 0.0);

        public static Vector3d ZAxis => new Vector3d(0.0, 0.0, 1.0);

        public double X => _x;

        public double Y => _y;

        public double Z => _z;

        public double Length => Math.Sqrt(_x * _x + _y * _y + _z * _z);

        /// <summary>
        /// The unit vector of the same direction; a zero vector is returned unchanged.
        /// </summary>
        public Vector3d GetNormal()
        {
            double length = Length;
            return length == 0.0 ? this : new Vector3d(_x / length, _y / length, _z / length);
        }

        public Vector3d Negate()
        {
            return new Vector3d(-_x, -_y, -_z);
        }

        public double DotProduct(Vector3d vector)
        {
            return _x * vector._x + _y * vector._y + _z * vector._z;
        }

        public Vector3d CrossProduct(Vector3d vector)
        {
            return new Vector3d(
                _y * vector._z - _z * vector._y,
                _z * vector._x - _x * vector._z,
                _x * vector._y - _y * vector._x);
        }

        /// <summary>
        /// Applies the upper-left 3x3 part of the matrix; a vector is not moved by translation.
        /// </summary>
        public Vector3d TransformBy(Matrix3d leftSide)
        {
            return new Vector3d(
                leftSide[0, 0] * _x + leftSide[0, 1] * _y + leftSide[0, 2] * _z,
                leftSide[1, 0] * _x + leftSide[1, 1] * _y + leftSide[1, 2] * _z,
                leftSide[2, 0] * _x + leftSide[2, 1] * _y + leftSide[2, 2] * _z);
        }

        public bool IsEqualTo(Vector3d vector)
        {
            return IsEqualTo(vector, Tolerance.Global);
        }

        /// <summary>
        /// True when the length of the difference is at most tolerance.EqualVector.
        /// </summary>
        public bool IsEqualTo(Vector3d vector, Tolerance tolerance)
        {
            return (this - vector).Length <= tolerance.EqualVector;
        }

        public double[] ToArray()
        {
            return new double[] { _x, _y, _z };
        }

        public static Vector3d operator +(Vector3d a, Vector3d b)
        {
            return new Vector3d(a._x + b._x, a._y + b._y, a._z + b._z);
        }

        public static Vector3d operator -(Vector3d a, Vector3d b)
        {
            return new Vector3d(a._x - b._x, a._y - b._y, a._z - b._z);
        }

        public static Vector3d operator -(Vector3d vector)
        {
            return vector.Negate();
        }

        public static Vector3d operator *(Vector3d vector, double factor)
        {
            return new Vector3d(vector._x * factor, vector._y * factor, vector._z * factor);
        }

        public static Vector3d operator *(double factor, Vector3d vector)
        {
            return vector * factor;
        }

        public static Vector3d operator /(Vector3d vector, double divisor)
        {
            return new Vector3d(vector._x / divisor, vector._y / divisor, vector._z / divisor);
        }

        /// <summary>
        /// Compares within Tolerance.Global, like Equals.
        /// </summary>
        public static bool operator ==(Vector3d a, Vector3d b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public static bool operator !=(Vector3d a, Vector3d b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3d other && IsEqualTo(other, Tolerance.Global);
        }

        /// <summary>
        /// Hashes the exact components, so vectors equal within tolerance may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = _x.GetHashCode();
                hash = hash * 397 ^ _y.GetHashCode();
                hash = hash * 397 ^ _z.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// "(x,y,z)" with invariant-culture numbers.
        /// </summary>
        public override string ToString()
        {
            return "(" + _x.ToString(CultureInfo.InvariantCulture) + "," +
                _y.ToString(CultureInfo.InvariantCulture) + "," +
                _z.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }
}
