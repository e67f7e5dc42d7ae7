/*
 * Value type that stores four coefficients, A, B, C and D, exactly as they are passed in. A
 * default instance has all four equal to zero.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    public struct PlanarEquationCoefficients
    {
        /// <summary>
        /// The fields are internal, so code in the same assembly may write them directly. Outside
        /// callers can only read them through the A to D properties.
        /// </summary>
        internal double m_a;
        internal double m_b;
        internal double m_c;
        internal double m_d;

        public PlanarEquationCoefficients(double a, 
                                                                double b, 
                                                                double c, 
                                                                double d)
        {
            this.m_a = a;
            this.m_b = b;
            this.m_c = c;
            this.m_d = d;
        }

        public double A
        {
            get { return m_a; }
        }

        public double B
        {
            get { return m_b; }
        }

        public double C
        {
            get { return m_c; }
        }

        public double D
        {
            get { return m_d; }
        }
    }
}
