/*
 * Values are sparse (0, 5, 6 and 8), so the numbers 1 to 4 and 7 name no member.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::PolyMeshType")]
    public enum PolyMeshType
    {
        SimpleMesh = 0,
        QuadSurfaceMesh = 5,
        CubicSurfaceMesh = 6,
        BezierSurfaceMesh = 8,
    }
}
