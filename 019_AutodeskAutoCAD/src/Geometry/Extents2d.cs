using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// An axis-aligned rectangle given by its minimum and maximum corners. The layout is exactly
    /// the two points (min, max), because the struct is handed to the native core by pointer.
    /// </summary>
    /// <remarks>
    /// The empty state has min = +double.MaxValue and max = -double.MaxValue in both coordinates,
    /// so that the first AddPoint gives exactly that point. init() gives it;
    /// new Extents2d() is instead the zero-size rectangle at the origin.
    /// </remarks>
    [Wrapper("AcDbExtents2d")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Extents2d
    {
        private Point2d _min;
        private Point2d _max;

        /// <summary>
        /// Takes the corners as given; they are not reordered or checked.
        /// </summary>
        public Extents2d(Point2d min, Point2d max)
        {
            _min = min;
            _max = max;
        }

        public Point2d MinPoint => _min;

        public Point2d MaxPoint => _max;

        /// <summary>
        /// Makes the extents empty (see the remarks on the type).
        /// </summary>
        internal void init()
        {
            _min = new Point2d(double.MaxValue, double.MaxValue);
            _max = new Point2d(-double.MaxValue, -double.MaxValue);
        }

        /// <summary>
        /// Takes the corners as given; they are not reordered or checked.
        /// </summary>
        public void Set(Point2d min, Point2d max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>
        /// Grows the rectangle so that it contains point.
        /// </summary>
        public void AddPoint(Point2d point)
        {
            _min = new Point2d(Math.Min(_min.X, point.X), Math.Min(_min.Y, point.Y));
            _max = new Point2d(Math.Max(_max.X, point.X), Math.Max(_max.Y, point.Y));
        }

        /// <summary>
        /// Grows the rectangle so that it contains the other one; an empty other rectangle changes
        /// nothing.
        /// </summary>
        public void AddExtents(Extents2d src)
        {
            _min = new Point2d(Math.Min(_min.X, src._min.X), Math.Min(_min.Y, src._min.Y));
            _max = new Point2d(Math.Max(_max.X, src._max.X), Math.Max(_max.Y, src._max.Y));
        }

        /// <summary>
        /// Both corners compared as points, within Tolerance.Global.
        /// </summary>
        public static bool operator ==(Extents2d a, Extents2d b)
        {
            return a._min == b._min && a._max == b._max;
        }

        public static bool operator !=(Extents2d a, Extents2d b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Extents2d other && this == other;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return _min.GetHashCode() * 397 ^ _max.GetHashCode();
            }
        }

        /// <summary>
        /// "((minx,miny),(maxx,maxy))".
        /// </summary>
        public override string ToString()
        {
            return "(" + _min.ToString() + "," + _max.ToString() + ")";
        }
    }
}
