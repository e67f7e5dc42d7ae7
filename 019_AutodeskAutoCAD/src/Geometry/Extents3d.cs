using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// An axis-aligned box given by its minimum and maximum corners. The layout is exactly the two
    /// points (min, max), because the struct is handed to the native core by pointer.
    /// </summary>
    /// <remarks>
    /// The empty state has min = +double.MaxValue and max = -double.MaxValue in every coordinate,
    /// so that the first AddPoint gives exactly that point. init() gives it;
    /// new Extents3d() is instead the zero-size box at the origin.
    /// </remarks>
    [Wrapper("AcDbExtents")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Extents3d
    {
        private Point3d _min;
        private Point3d _max;

        /// <summary>
        /// Takes the corners as given; they are not reordered or checked.
        /// </summary>
        public Extents3d(Point3d min, Point3d max)
        {
            _min = min;
            _max = max;
        }

        public Point3d MinPoint => _min;

        public Point3d MaxPoint => _max;

        /// <summary>
        /// Makes the extents empty (see the remarks on the type).
        /// </summary>
        internal void init()
        {
            _min = new Point3d(double.MaxValue, double.MaxValue, double.MaxValue);
            _max = new Point3d(-double.MaxValue, -double.MaxValue, -double.MaxValue);
        }

        /// <summary>
        /// Takes the corners as given; they are not reordered or checked.
        /// </summary>
        public void Set(Point3d min, Point3d max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>
        /// Grows the box so that it contains point.
        /// </summary>
        public void AddPoint(Point3d point)
        {
            _min = new Point3d(
                Math.Min(_min.X, point.X), Math.Min(_min.Y, point.Y), Math.Min(_min.Z, point.Z));
            _max = new Point3d(
                Math.Max(_max.X, point.X), Math.Max(_max.Y, point.Y), Math.Max(_max.Z, point.Z));
        }

        /// <summary>
        /// Grows the box so that it contains the other box; an empty other box changes nothing.
        /// </summary>
        public void AddExtents(Extents3d src)
        {
            _min = new Point3d(
                Math.Min(_min.X, src._min.X),
                Math.Min(_min.Y, src._min.Y),
                Math.Min(_min.Z, src._min.Z));
            _max = new Point3d(
                Math.Max(_max.X, src._max.X),
                Math.Max(_max.Y, src._max.Y),
                Math.Max(_max.Z, src._max.Z));
        }

        /// <summary>
        /// Both corners compared as points, within Tolerance.Global.
        /// </summary>
        public static bool operator ==(Extents3d a, Extents3d b)
        {
            return a._min == b._min && a._max == b._max;
        }

        public static bool operator !=(Extents3d a, Extents3d b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Extents3d other && this == other;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return _min.GetHashCode() * 397 ^ _max.GetHashCode();
            }
        }

        /// <summary>
        /// "((minx,miny,minz),(maxx,maxy,maxz))".
        /// </summary>
        public override string ToString()
        {
            return "(" + _min.ToString() + "," + _max.ToString() + ")";
        }
    }
}
