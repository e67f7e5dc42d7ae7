/*
 * A 4x4 double matrix for 3D transforms, held in sixteen fields that the constructor, the indexer
 * and ToArray all address in the same row-major order. The factory methods start from
 * IdentityArray and fill the linear part. Rotation and Scaling then let SetFixedPoint work out the
 * translation column before the array is copied into a new struct. Inverse, IsEqualTo and the
 * product operator each work on a ToArray copy, so no method changes an existing matrix and every
 * result is a new value. Equality is tolerant, while the hash uses exact entries.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A 4x4 transformation matrix, stored as 16 doubles in row-major order because the struct is
    /// handed to the native core by pointer. Points are columns, so the translation is in the last
    /// column ([0,3], [1,3], [2,3]) and (A * B) applied to p is A applied to (B applied to p).
    /// </summary>
    [Wrapper("AcGeMatrix3d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Matrix3d
    {
        /// <summary>
        /// Rows and columns per side; every flat index is row * Size + column, so [1,3] is index 7.
        /// </summary>
        private const int Size = 4;

        /// <summary>
        /// Field order is the memory order seen through the pointer handed to the native core:
        /// declaring these in another sequence would change what it reads as row 0, even if the
        /// managed members still agreed with each other.
        /// </summary>
        private double _m00;
        private double _m01;
        private double _m02;
        private double _m03;
        private double _m10;
        private double _m11;
        private double _m12;
        private double _m13;
        private double _m20;
        private double _m21;
        private double _m22;
        private double _m23;
        private double _m30;
        private double _m31;
        private double _m32;
        private double _m33;

        /// <summary>
        /// Builds the matrix from 16 values in row-major order.
        /// </summary>
        public Matrix3d(double[] data)
        {
            // Null and wrong-length arrays are rejected before any field is set; the values are
            // copied into fields, so later changes to data leave the matrix as it was.
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            if (data.Length != Size * Size)
            {
                throw new ArgumentException("A 4x4 matrix needs 16 values.", nameof(data));
            }
            _m00 = data[0];
            _m01 = data[1];
            _m02 = data[2];
            _m03 = data[3];
            _m10 = data[4];
            _m11 = data[5];
            _m12 = data[6];
            _m13 = data[7];
            _m20 = data[8];
            _m21 = data[9];
            _m22 = data[10];
            _m23 = data[11];
            _m30 = data[12];
            _m31 = data[13];
            _m32 = data[14];
            _m33 = data[15];
        }

        /// <summary>
        /// A fresh identity is built on every read; no instance is cached.
        /// </summary>
        public static Matrix3d Identity => new Matrix3d(IdentityArray());

        public double this[int row, int column]
        {
            get
            {
                // Both indices are checked before flattening because an out-of-range pair can
                // still flatten into 0..15: (0, 5) would give 5 and read [1,1] instead of
                // throwing.
                if (row < 0 || row >= Size || column < 0 || column >= Size)
                {
                    throw new IndexOutOfRangeException();
                }
                switch (row * Size + column)
                {
                    case 0: return _m00;
                    case 1: return _m01;
                    case 2: return _m02;
                    case 3: return _m03;
                    case 4: return _m10;
                    case 5: return _m11;
                    case 6: return _m12;
                    case 7: return _m13;
                    case 8: return _m20;
                    case 9: return _m21;
                    case 10: return _m22;
                    case 11: return _m23;
                    case 12: return _m30;
                    case 13: return _m31;
                    case 14: return _m32;
                    case 15: return _m33;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Common starting point for the factories and for the right-hand side of Inverse: sixteen
        /// zeros with 1.0 at flat indices 0, 5, 10 and 15.
        /// </summary>
        private static double[] IdentityArray()
        {
            double[] m = new double[Size * Size];
            for (int i = 0; i < Size; i++)
            {
                m[i * Size + i] = 1.0;
            }
            return m;
        }

        public static Matrix3d Displacement(Vector3d vector)
        {
            double[] m = IdentityArray();
            // Indices 3, 7 and 11 are the last column, so p maps to p + vector; with vector
            // (1,2,3) the origin becomes (1,2,3).
            m[3] = vector.X;
            m[7] = vector.Y;
            m[11] = vector.Z;
            return new Matrix3d(m);
        }

        /// <summary>
        /// Rotation by angle radians about the line through center along axis, counter-clockwise
        /// when seen from the tip of the axis (right-hand rule). A zero axis throws.
        /// </summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            // Dividing by the length turns the axis into a unit vector, which the formula below
            // needs; (0,0,2) and (0,0,1) give the same matrix.
            double length = axis.Length;
            if (length == 0.0)
            {
                throw new ArgumentException("The rotation axis has zero length.", nameof(axis));
            }
            double x = axis.X / length;
            double y = axis.Y / length;
            double z = axis.Z / length;
            // t is 1 - cos, the weight of the axis-aligned term in the axis-angle formula.
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            double t = 1.0 - c;

            double[] m = IdentityArray();
            // Upper 3x3 of the axis-angle rotation. Example: angle pi/2 about (0,0,1) gives c = 0,
            // s = 1, t = 1, so m[1] = -1 and m[4] = 1, and (1,0,0) goes to (0,1,0).
            m[0] = c + x * x * t;
            m[1] = x * y * t - z * s;
            m[2] = x * z * t + y * s;
            m[4] = x * y * t + z * s;
            m[5] = c + y * y * t;
            m[6] = y * z * t - x * s;
            m[8] = x * z * t - y * s;
            m[9] = y * z * t + x * s;
            m[10] = c + z * z * t;
            // Without this call the rotation would turn about the origin instead of center.
            SetFixedPoint(m, center);
            return new Matrix3d(m);
        }

        /// <summary>
        /// Uniform scaling by scaleAll that keeps center in place.
        /// </summary>
        public static Matrix3d Scaling(double scaleAll, Point3d center)
        {
            double[] m = IdentityArray();
            // Only the diagonal is set, so all three axes scale alike; a factor of zero is
            // accepted and gives a matrix that Inverse rejects as singular.
            m[0] = scaleAll;
            m[5] = scaleAll;
            m[10] = scaleAll;
            SetFixedPoint(m, center);
            return new Matrix3d(m);
        }

        /// <summary>
        /// Sets the translation so that the linear part leaves center where it is.
        /// </summary>
        private static void SetFixedPoint(double[] m, Point3d center)
        {
            // Each translation entry is center minus the linear part applied to center, so the
            // whole matrix maps center to itself. Example: scale 2 about (1,0,0) gives m[3] = 1 -
            // 2 * 1 = -1, so x' = 2x - 1 and x = 1 stays put.
            m[3] = center.X - (m[0] * center.X + m[1] * center.Y + m[2] * center.Z);
            m[7] = center.Y - (m[4] * center.X + m[5] * center.Y + m[6] * center.Z);
            m[11] = center.Z - (m[8] * center.X + m[9] * center.Y + m[10] * center.Z);
        }

        /// <summary>
        /// The inverse of the full 4x4 matrix (Gauss-Jordan with partial pivoting). Throws an
        /// ArgumentException when the matrix is singular, that is when a pivot is no larger than
        /// 1e-14 times the largest entry.
        /// </summary>
        public Matrix3d Inverse()
        {
            // Works on a copy: a is reduced to the identity while the same row operations, applied
            // to inv, turn the identity into the inverse.
            double[] a = ToArray();
            double[] inv = IdentityArray();
            double largest = 0.0;
            for (int i = 0; i < a.Length; i++)
            {
                largest = Math.Max(largest, Math.Abs(a[i]));
            }
            // The cut-off scales with the matrix, so multiplying every entry by 1000 does not
            // change which matrices count as singular.
            double threshold = largest * 1e-14;

            for (int col = 0; col < Size; col++)
            {
                // Partial pivoting picks the row at or below col with the largest magnitude in
                // this column, keeping the divisions well conditioned; rows above col are already
                // finished and are not candidates.
                int pivotRow = col;
                for (int row = col + 1; row < Size; row++)
                {
                    if (Math.Abs(a[row * Size + col]) > Math.Abs(a[pivotRow * Size + col]))
                    {
                        pivotRow = row;
                    }
                }
                double pivot = a[pivotRow * Size + col];
                // A pivot at or under the relative threshold means the column has no usable entry
                // left, so the matrix is treated as singular; the all-zero matrix is caught by
                // largest == 0.0.
                if (largest == 0.0 || Math.Abs(pivot) <= threshold)
                {
                    throw new ArgumentException("The matrix is singular and has no inverse.");
                }
                if (pivotRow != col)
                {
                    SwapRows(a, pivotRow, col);
                    SwapRows(inv, pivotRow, col);
                }
                // Dividing the pivot row by the pivot makes a[col,col] equal 1. Example: for a
                // diagonal of (2,2,2,1), row 0 of inv becomes (0.5,0,0,0).
                for (int k = 0; k < Size; k++)
                {
                    a[col * Size + k] /= pivot;
                    inv[col * Size + k] /= pivot;
                }
                // Gauss-Jordan clears this column in every other row, above as well as below, so
                // no back-substitution pass is needed after the loop.
                for (int row = 0; row < Size; row++)
                {
                    double factor = a[row * Size + col];
                    // Rows with a zero already in this column need no update and are skipped.
                    if (row == col || factor == 0.0)
                    {
                        continue;
                    }
                    for (int k = 0; k < Size; k++)
                    {
                        a[row * Size + k] -= factor * a[col * Size + k];
                        inv[row * Size + k] -= factor * inv[col * Size + k];
                    }
                }
            }
            return new Matrix3d(inv);
        }

        /// <summary>
        /// Swaps two whole rows in place; Inverse calls it on a and inv together so both arrays
        /// keep the same row order.
        /// </summary>
        private static void SwapRows(double[] m, int r1, int r2)
        {
            for (int k = 0; k < Size; k++)
            {
                double tmp = m[r1 * Size + k];
                m[r1 * Size + k] = m[r2 * Size + k];
                m[r2 * Size + k] = tmp;
            }
        }

        /// <summary>
        /// Uses Tolerance.Global, the same tolerance as == and Equals.
        /// </summary>
        public bool IsEqualTo(Matrix3d matrix)
        {
            return IsEqualTo(matrix, Tolerance.Global);
        }

        /// <summary>
        /// True when every entry differs by at most tolerance.EqualVector.
        /// </summary>
        public bool IsEqualTo(Matrix3d matrix, Tolerance tolerance)
        {
            double[] a = ToArray();
            double[] b = matrix.ToArray();
            for (int i = 0; i < a.Length; i++)
            {
                // Written as !(difference <= tolerance) so that a NaN difference makes the
                // matrices unequal, because any comparison with NaN is false.
                if (!(Math.Abs(a[i] - b[i]) <= tolerance.EqualVector))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The 16 entries in row-major order.
        /// </summary>
        public double[] ToArray()
        {
            return new double[]
            {
                _m00, _m01, _m02, _m03,
                _m10, _m11, _m12, _m13,
                _m20, _m21, _m22, _m23,
                _m30, _m31, _m32, _m33
            };
        }

        /// <summary>
        /// Row-by-column product: entry [row,col] sums left[row,k] * right[k,col]. Because points
        /// are columns, b acts first; Displacement(v) * Scaling(2, origin) sends p to 2p + v.
        /// </summary>
        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            double[] left = a.ToArray();
            double[] right = b.ToArray();
            double[] product = new double[Size * Size];
            for (int row = 0; row < Size; row++)
            {
                for (int col = 0; col < Size; col++)
                {
                    double sum = 0.0;
                    for (int k = 0; k < Size; k++)
                    {
                        sum += left[row * Size + k] * right[k * Size + col];
                    }
                    product[row * Size + col] = sum;
                }
            }
            return new Matrix3d(product);
        }

        /// <summary>
        /// Compares within Tolerance.Global, like Equals.
        /// </summary>
        public static bool operator ==(Matrix3d a, Matrix3d b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public static bool operator !=(Matrix3d a, Matrix3d b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix3d other && IsEqualTo(other, Tolerance.Global);
        }

        /// <summary>
        /// Hashes the exact entries, so matrices equal within tolerance may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Seed 17 and multiplier 31 fold the sixteen entries in row-major order; unchecked
                // lets the running product wrap instead of throwing on overflow.
                int hash = 17;
                foreach (double entry in ToArray())
                {
                    hash = hash * 31 + entry.GetHashCode();
                }
                return hash;
            }
        }
    }
}
