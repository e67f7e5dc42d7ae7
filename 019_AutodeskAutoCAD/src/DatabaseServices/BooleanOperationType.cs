/*
 * Selects which Boolean operation to apply, with explicit zero-based codes: unite 0, intersect 1,
 * subtract 2.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // BooleanOperationType
    //
    [Wrapper("AcDb::BoolOperType")]
    public enum BooleanOperationType
    {
        BoolUnite = 0,
        BoolIntersect,
        BoolSubtract
    }
}
