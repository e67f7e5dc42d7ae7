/*
 * Plain mutable holder of two Surface references, NegativeHalfSurface and NewSurface, stored and
 * returned exactly as assigned.
 */
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct SurfaceSliceResults
    {
        internal Surface m_negativeHalfSurface;
        internal Surface m_newSurface;

        /// <summary>
        /// Null is accepted for either argument; as a struct, copies share the surfaces, but
        /// setting a property on a copy does not change the original.
        /// </summary>
        public SurfaceSliceResults(Surface negativeHalfSurface, Surface newSurface)
        {
            m_negativeHalfSurface = negativeHalfSurface;
            m_newSurface = newSurface;
        }

        public Surface NegativeHalfSurface
        {
            get
            {
                return m_negativeHalfSurface;
            }
            set
            {
                m_negativeHalfSurface = value;
            }
        }

        public Surface NewSurface
        {
            get
            {
                return m_newSurface;
            }
            set
            {
                m_newSurface = value;
            }
        }

    }

}
