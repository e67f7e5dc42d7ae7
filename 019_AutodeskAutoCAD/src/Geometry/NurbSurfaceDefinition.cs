/*
 * Holds the description of a NURBS surface: the degree, property value and control point count in
 * each parametric direction, plus control points, weights and U and V knot collections. The fields
 * are internal and exposed only through read-only properties, so only code inside the assembly
 * fills them in. Equality compares the scalar fields by value and the collections either with
 * their types' == operators or by instance.
 */
namespace Autodesk.AutoCAD.Geometry
{
    public struct NurbSurfaceDefinition
    {
        internal int degreeInU;
        internal int degreeInV;
        internal int propsInU;
        internal int propsInV;
        internal int numControlPointsInU;
        internal int numControlPointsInV;
        internal Point3dCollection controlPoints;
        internal DoubleCollection weights;
        internal KnotCollection uKnots;
        internal KnotCollection vKnots;

        /// <summary>
        /// The parameterless constructor calls init, so each collection starts out empty. A value
        /// made with default(NurbSurfaceDefinition) skips init and leaves all four collections
        /// null.
        /// </summary>
        public NurbSurfaceDefinition()
        {
            this.init();
        }

        internal void init()
        {
            this.controlPoints = new Point3dCollection();
            this.weights = new DoubleCollection();
            this.uKnots = new KnotCollection();
            this.vKnots = new KnotCollection();
        }

        public Point3dCollection ControlPoints =>
            this.controlPoints;

        public DoubleCollection Weights =>
            this.weights;

        public KnotCollection UKnots =>
            this.uKnots;

        public KnotCollection VKnots =>
            this.vKnots;

        public int DegreeInU =>
            this.degreeInU;

        public int DegreeInV =>
            this.degreeInV;

        public int PropertiesInU =>
            this.propsInU;

        public int PropertiesInV =>
            this.propsInV;

        public int NumberOfControlPointsInU =>
            this.numControlPointsInU;

        public int NumberOfControlPointsInV =>
            this.numControlPointsInV;

        public override bool Equals(object obj)
        {
            // Null, or any object that is not a boxed NurbSurfaceDefinition, returns false before
            // the unboxing cast runs.
            if (!(obj is NurbSurfaceDefinition))
            {
                return false;
            }
            NurbSurfaceDefinition definition = (NurbSurfaceDefinition) obj;
            NurbSurfaceDefinition definition2 = this;
            return definition2.IsEqualTo(definition);
        }

        public bool IsEqualTo(NurbSurfaceDefinition a)
        {
            // Weights match only when both definitions refer to the same DoubleCollection
            // instance, so two definitions holding identical weight values in separate collections
            // compare unequal.
            if (((this.degreeInU == a.degreeInU) && (this.degreeInV == a.degreeInV)) && (((this.propsInU == a.propsInU) && (this.propsInV == a.propsInV)) && (((this.numControlPointsInU == a.numControlPointsInU) && (this.numControlPointsInV == a.numControlPointsInV)) && (((this.controlPoints == a.controlPoints) && ReferenceEquals(this.weights, a.weights)) && ((this.uKnots == a.uKnots) && (this.vKnots == a.vKnots))))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Defined as the exact negation of IsEqualTo, so it always gives the opposite result to
        /// ==.
        /// </summary>
        public static bool operator !=(NurbSurfaceDefinition a, NurbSurfaceDefinition b)
        {
            NurbSurfaceDefinition definition = a;
            return !definition.IsEqualTo(b);
        }

        public static bool operator ==(NurbSurfaceDefinition a, NurbSurfaceDefinition b) => 
            a.IsEqualTo(b);

        public override int GetHashCode() => 
            base.GetHashCode();
    }
}
