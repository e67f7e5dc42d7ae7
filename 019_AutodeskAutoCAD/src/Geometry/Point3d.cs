using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A point in 3D space. The layout is exactly three doubles (x, y, z), because the struct is
    /// handed to the native core by pointer.
    /// </summary>
    [Wrapper("AcGePoint3d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Point3d
    {
        private double _x;
        private double _y;
        private double _z;

        public Point3d(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>
        /// Copies the three doubles at a native point.
        /// </summary>
        internal unsafe Point3d(void* nativePoint)
        {
            double* p = (double*)nativePoint;
            _x = p[0];
            _y = p[1];
            _z = p[2];
        }

        public static Point3d Origin => new Point3d(0.0, 0.0, 0.0);

        public double X => _x;

        public double Y => _y;

        public double Z => _z;

        /// <summary>
        /// Applies the full 4x4 matrix to the point (x, y, z, 1); a projective last row divides by
        /// the resulting w.
        /// </summary>
        public Point3d TransformBy(Matrix3d leftSide)
        {
            Matrix3d m = leftSide;
            double x = m[0, 0] * _x + m[0, 1] * _y + m[0, 2] * _z + m[0, 3];
            double y = m[1, 0] * _x + m[1, 1] * _y + m[1, 2] * _z + m[1, 3];
            double z = m[2, 0] * _x + m[2, 1] * _y + m[2, 2] * _z + m[2, 3];
            double w = m[3, 0] * _x + m[3, 1] * _y + m[3, 2] * _z + m[3, 3];
            if (w != 1.0 && w != 0.0)
            {
                x /= w;
                y /= w;
                z /= w;
            }
            return new Point3d(x, y, z);
        }

        public Vector3d GetVectorTo(Point3d point)
        {
            return new Vector3d(point._x - _x, point._y - _y, point._z - _z);
        }

        public double DistanceTo(Point3d point)
        {
            return GetVectorTo(point).Length;
        }

        public bool IsEqualTo(Point3d point)
        {
            return IsEqualTo(point, Tolerance.Global);
        }

        /// <summary>
        /// True when the distance between the points is at most tolerance.EqualPoint.
        /// </summary>
        public bool IsEqualTo(Point3d point, Tolerance tolerance)
        {
            return DistanceTo(point) <= tolerance.EqualPoint;
        }

        public double[] ToArray()
        {
            return new double[] { _x, _y, _z };
        }

        public static Point3d operator +(Point3d point, Vector3d vector)
        {
            return new Point3d(point._x + vector.X, point._y + vector.Y, point._z + vector.Z);
        }

        public static Point3d operator -(Point3d point, Vector3d vector)
        {
            return new Point3d(point._x - vector.X, point._y - vector.Y, point._z - vector.Z);
        }

        public static Vector3d operator -(Point3d a, Point3d b)
        {
            return new Vector3d(a._x - b._x, a._y - b._y, a._z - b._z);
        }

        /// <summary>
        /// Compares within Tolerance.Global, like Equals.
        /// </summary>
        public static bool operator ==(Point3d a, Point3d b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public static bool operator !=(Point3d a, Point3d b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        public override bool Equals(object obj)
        {
            return obj is Point3d other && IsEqualTo(other, Tolerance.Global);
        }

        /// <summary>
        /// Hashes the exact coordinates, so points equal within tolerance may hash differently.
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
            return ToString(null, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "(x,y,z)", each coordinate formatted with format and provider.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return "(" + _x.ToString(format, provider) + "," + _y.ToString(format, provider) + "," +
                _z.ToString(format, provider) + ")";
        }
    }
}
