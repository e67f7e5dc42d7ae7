using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A 3x3 transformation matrix of the plane, stored as 9 doubles in row-major order because the
    /// struct is handed to the native core by pointer. Points are columns, so the translation is in
    /// the last column ([0,2], [1,2]) and (A * B) applied to p is A applied to (B applied to p).
    /// </summary>
    [Wrapper("AcGeMatrix2d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Matrix2d
    {
        private const int Size = 3;

        private double _m00;
        private double _m01;
        private double _m02;
        private double _m10;
        private double _m11;
        private double _m12;
        private double _m20;
        private double _m21;
        private double _m22;

        private Matrix2d(double[] data)
        {
            _m00 = data[0];
            _m01 = data[1];
            _m02 = data[2];
            _m10 = data[3];
            _m11 = data[4];
            _m12 = data[5];
            _m20 = data[6];
            _m21 = data[7];
            _m22 = data[8];
        }

        public static Matrix2d Identity => new Matrix2d(IdentityArray());

        public double this[int row, int column]
        {
            get
            {
                if (row < 0 || row >= Size || column < 0 || column >= Size)
                {
                    throw new IndexOutOfRangeException();
                }
                switch (row * Size + column)
                {
                    case 0: return _m00;
                    case 1: return _m01;
                    case 2: return _m02;
                    case 3: return _m10;
                    case 4: return _m11;
                    case 5: return _m12;
                    case 6: return _m20;
                    case 7: return _m21;
                    case 8: return _m22;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        private static double[] IdentityArray()
        {
            double[] m = new double[Size * Size];
            for (int i = 0; i < Size; i++)
            {
                m[i * Size + i] = 1.0;
            }
            return m;
        }

        public static Matrix2d Displacement(Vector2d vector)
        {
            double[] m = IdentityArray();
            m[2] = vector.X;
            m[5] = vector.Y;
            return new Matrix2d(m);
        }

        /// <summary>
        /// Counter-clockwise rotation by angle radians about center.
        /// </summary>
        public static Matrix2d Rotation(double angle, Point2d center)
        {
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            double[] m = IdentityArray();
            m[0] = c;
            m[1] = -s;
            m[3] = s;
            m[4] = c;
            SetFixedPoint(m, center);
            return new Matrix2d(m);
        }

        /// <summary>
        /// Uniform scaling by scaleAll that keeps center in place.
        /// </summary>
        public static Matrix2d Scaling(double scaleAll, Point2d center)
        {
            double[] m = IdentityArray();
            m[0] = scaleAll;
            m[4] = scaleAll;
            SetFixedPoint(m, center);
            return new Matrix2d(m);
        }

        /// <summary>
        /// Sets the translation so that the linear part leaves center where it is.
        /// </summary>
        private static void SetFixedPoint(double[] m, Point2d center)
        {
            m[2] = center.X - (m[0] * center.X + m[1] * center.Y);
            m[5] = center.Y - (m[3] * center.X + m[4] * center.Y);
        }

        /// <summary>
        /// The inverse of the full 3x3 matrix (Gauss-Jordan with partial pivoting). Throws an
        /// ArgumentException when the matrix is singular, that is when a pivot is no larger than
        /// 1e-14 times the largest entry.
        /// </summary>
        public Matrix2d Inverse()
        {
            double[] a = ToArray();
            double[] inv = IdentityArray();
            double largest = 0.0;
            for (int i = 0; i < a.Length; i++)
            {
                largest = Math.Max(largest, Math.Abs(a[i]));
            }
            double threshold = largest * 1e-14;

            for (int col = 0; col < Size; col++)
            {
                int pivotRow = col;
                for (int row = col + 1; row < Size; row++)
                {
                    if (Math.Abs(a[row * Size + col]) > Math.Abs(a[pivotRow * Size + col]))
                    {
                        pivotRow = row;
                    }
                }
                double pivot = a[pivotRow * Size + col];
                if (largest == 0.0 || Math.Abs(pivot) <= threshold)
                {
                    throw new ArgumentException("The matrix is singular and has no inverse.");
                }
                if (pivotRow != col)
                {
                    SwapRows(a, pivotRow, col);
                    SwapRows(inv, pivotRow, col);
                }
                for (int k = 0; k < Size; k++)
                {
                    a[col * Size + k] /= pivot;
                    inv[col * Size + k] /= pivot;
                }
                for (int row = 0; row < Size; row++)
                {
                    double factor = a[row * Size + col];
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
            return new Matrix2d(inv);
        }

        private static void SwapRows(double[] m, int r1, int r2)
        {
            for (int k = 0; k < Size; k++)
            {
                double tmp = m[r1 * Size + k];
                m[r1 * Size + k] = m[r2 * Size + k];
                m[r2 * Size + k] = tmp;
            }
        }

        public bool IsEqualTo(Matrix2d matrix)
        {
            return IsEqualTo(matrix, Tolerance.Global);
        }

        /// <summary>
        /// True when every entry differs by at most tolerance.EqualVector.
        /// </summary>
        public bool IsEqualTo(Matrix2d matrix, Tolerance tolerance)
        {
            double[] a = ToArray();
            double[] b = matrix.ToArray();
            for (int i = 0; i < a.Length; i++)
            {
                if (!(Math.Abs(a[i] - b[i]) <= tolerance.EqualVector))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The 9 entries in row-major order.
        /// </summary>
        public double[] ToArray()
        {
            return new double[]
            {
                _m00, _m01, _m02,
                _m10, _m11, _m12,
                _m20, _m21, _m22
            };
        }

        public static Matrix2d operator *(Matrix2d a, Matrix2d b)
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
            return new Matrix2d(product);
        }

        /// <summary>
        /// Compares within Tolerance.Global, like Equals.
        /// </summary>
        public static bool operator ==(Matrix2d a, Matrix2d b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public static bool operator !=(Matrix2d a, Matrix2d b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix2d other && IsEqualTo(other, Tolerance.Global);
        }

        /// <summary>
        /// Hashes the exact entries, so matrices equal within tolerance may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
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
