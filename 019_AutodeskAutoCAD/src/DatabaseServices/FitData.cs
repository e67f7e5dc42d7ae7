using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Defines the fit data for a NURBS curve created from point fit data.
    /// </summary>
    public struct FitData
    {
        internal Geometry.Point3dCollection fitPoints;
        internal int degree;
        internal double fitTolerance;
        internal bool tangentsExist;
        internal Geometry.Vector3d startTangent;
        internal Geometry.Vector3d endTangent;
        internal Geometry.KnotParameterizationEnum knotParam;
        internal bool periodic;

        /// <summary>
        /// Constructs a Fit Data object.
        /// </summary>
        public FitData()
        {
            // The parameterless constructor must run init so fitPoints is never null;
            // default(FitData) skips it and leaves fitPoints null.
            init();
        }

        internal void init()
        {
            fitPoints = new Geometry.Point3dCollection();
            // Chord is the default knot parameterization for new fit data.
            knotParam = Geometry.KnotParameterizationEnum.Chord;
            periodic = false;
        }

        /// <summary>
        /// Returns the collection of fit points.
        /// </summary>
        public Geometry.Point3dCollection GetFitPoints()
        {
            return fitPoints;
        }

        /// <summary>
        /// Degree of the NURBS curve that will be built. Value must be 1,3, or 5.
        /// </summary>
        public int Degree
        {
            get { return degree; }
            // No range check is made here, so a value outside 1, 3 or 5 is stored as given.
            set { degree = value; }
        }

        /// <summary>
        /// Tolerance value for the fitpoints. The NURBS curve created from fit data
        /// lies within this tolerance of the fit points. The minimum value is 0.0.
        /// </summary>
        [UnitType(UnitType.Distance)]
        public double FitTolerance
        {
            get { return fitTolerance; }
            // Stored without checking, so a negative value is kept as is.
            set { fitTolerance = value; }
        }

        /// <summary>
        /// Returns true is tangents exist, false otherwise.
        /// </summary>
        public bool TangentsExist
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return tangentsExist; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { tangentsExist = value; }
        }

        /// <summary>
        /// Returns the starting tangent.
        /// </summary>
        public Geometry.Vector3d StartTangent
        {
            get { return startTangent; }
            set { startTangent = value; }
        }

        /// <summary>
        /// Returns the ending tangent.
        /// </summary>
        public Geometry.Vector3d EndTangent
        {
            get { return endTangent; }
            set { endTangent = value; }
        }

        /// <summary>
        /// Returns the parameterization method (KnotParamEnum).
        /// </summary>
        public Geometry.KnotParameterizationEnum KnotParam
        {
            get { return knotParam; }
            set { knotParam = value; }
        }

        /// <summary>
        /// Returns true is the curve is periodic, false otherwise.
        /// </summary>
        public bool Periodic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return periodic; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { periodic = value; }
        }

        /// <summary>
        /// Returns true is both FitData objects are equal to 
        /// within the global tolerance, false otherwise.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(FitData other)
        {
            // Delegates to the overload using the global tolerance; that tolerance applies only to
            // the tangents, not to the fit points.
            Geometry.Tolerance tolerance = Geometry.Tolerance.Global;
            return IsEqualTo(other, tolerance);
        }

        /// <summary>
        /// Returns true is both FitData objects are equal to 
        /// within a specified tolerance, false otherwise.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(FitData other, Geometry.Tolerance tolerance)
        {
            // Degree, fit tolerance and the tangent flag must match exactly; knotParam and
            // periodic are not compared, so data differing only in those counts as equal.
            if ((degree == other.degree) &&
                    (fitTolerance == other.fitTolerance) &&
                    (tangentsExist == other.tangentsExist) &&
                    (startTangent.IsEqualTo(other.startTangent, tolerance)) &&
                    (endTangent.IsEqualTo(other.endTangent, tolerance)) &&
                    (Geometry.Point3dCollection.IsEqualTo(fitPoints, other.fitPoints, new Geometry.Tolerance(fitTolerance, fitTolerance))))
            {
                return true;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(FitData a, FitData b)
        {
            Geometry.Tolerance tolerance = Geometry.Tolerance.Global;
            return !a.IsEqualTo(b, tolerance);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(FitData a, FitData b)
        {
            Geometry.Tolerance tolerance = Geometry.Tolerance.Global;
            // Equality is tolerance-based and therefore not transitive; do not rely on it for
            // hashing or dictionary keys.
            return a.IsEqualTo(b, tolerance);
        }

        public override int GetHashCode()
        {
            // This hash does not follow the tolerance-based equality, so two values that compare
            // equal can hash differently.
            return base.GetHashCode();
        }
    }
}
