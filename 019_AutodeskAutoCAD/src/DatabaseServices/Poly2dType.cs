/*
 * Lists 2D polyline curve kinds numbered 0 to 3; because FitCurvePoly takes 1, QuadSplinePoly is 2
 * here but 1 in Poly3dType.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::Poly2dType")]
    public enum Poly2dType
    {
        SimplePoly = 0,
        FitCurvePoly = 1,
        QuadSplinePoly = 2,
        CubicSplinePoly = 3,
    }
}
