using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Scale factors along x, y and z. The layout is exactly three doubles, because the struct is
    /// handed to the native core by pointer.
    /// </summary>
    [Wrapper("AcGeScale3d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Scale3d
    {
        private double _x;
        private double _y;
        private double _z;

        /// <summary>
        /// The same factor along all three axes.
        /// </summary>
        public Scale3d(double factor)
        {
            _x = factor;
            _y = factor;
            _z = factor;
        }

        public Scale3d(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public double X => _x;

        public double Y => _y;

        public double Z => _z;

        /// <summary>
        /// Compares like vectors: equal when the three factors, taken as a vector difference, are
        /// no longer than Tolerance.Global.EqualVector.
        /// </summary>
        public static bool operator ==(Scale3d a, Scale3d b)
        {
            Vector3d difference = new Vector3d(a._x - b._x, a._y - b._y, a._z - b._z);
            return difference.Length <= Tolerance.Global.EqualVector;
        }

        public static bool operator !=(Scale3d a, Scale3d b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Scale3d other && this == other;
        }

        /// <summary>
        /// Hashes the exact factors, so scales equal within tolerance may hash differently.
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
