/*
 * Three 3D polyline kinds numbered 0 to 2; casting a Poly2dType number across mismatches, since 2
 * is CubicSplinePoly here.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::Poly3dType")]
    public enum Poly3dType
    {
        SimplePoly = 0,
        QuadSplinePoly = 1,
        CubicSplinePoly = 2,
    }
}
