/*
 * Defines a spline either by fit points (0) or by control points (1).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("SplineType")]
    public enum SplineType
    {
        FitPoints = 0,
        ControlPoints = 1,
    }
}
