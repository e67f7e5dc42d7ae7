/*
 * Each value times 90 gives the named angle, so 2 gives 180; DegreesUnknown is -1 and falls
 * outside that rule.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::RotationAngle")]
    public enum RotationAngle
    {
        Degrees000 = 0,
        Degrees090 = 1,
        Degrees180 = 2,
        Degrees270 = 3,
        DegreesUnknown = -1,
    }
}
