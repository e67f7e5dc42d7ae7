namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>A parameter on a composite curve: the index of a segment and the parameter on it.</summary>
    public struct CompositeParameter
    {
        internal int m_si;
        internal double m_param;

        public CompositeParameter(int segmentIndex, double localParameter)
        {
            m_si = segmentIndex;
            m_param = localParameter;
        }
    }
}
