/*
 * Enumerates four join styles numbered 0 to 3, with StyleNone as the zero default.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::JoinStyle")]
    public enum JoinStyle
    {
        StyleNone = 0,
        StyleRound = 1,
        StyleAngle = 2,
        StyleFlat = 3,
    }
}
