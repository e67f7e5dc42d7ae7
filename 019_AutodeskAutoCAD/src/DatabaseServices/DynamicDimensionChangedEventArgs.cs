/*
 * Carries an integer index and a double value as event data for a dynamic dimension change; the
 * constructor sets both once and the properties only read them back.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class DynamicDimensionChangedEventArgs : System.EventArgs
    {
        private double m_value;
        private int m_index;

        public DynamicDimensionChangedEventArgs(int index, double value)
        {
            m_value = value;
            m_index = index;
        }

        public int Index => m_index;

        [UnitType(UnitType.Unitless)]
        public double Value => m_value;
    }
}
