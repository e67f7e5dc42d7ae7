/*
 * Orders justification as Top 0, Zero 1 and Bottom 2, so Zero sits numerically between the other
 * two.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("Mline::Justification")]
    public enum MlineJustification
    {
        Top = 0,
        Zero = 1,
        Bottom = 2,
    }
}
