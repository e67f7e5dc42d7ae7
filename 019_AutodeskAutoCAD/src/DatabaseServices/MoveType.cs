/*
 * Chooses which multileader points move, from all points (0) to content and dogleg points (2).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbMLeader::MoveType")]
    public enum MoveType
    {
        MoveAllPoints = 0,
        MoveAllExceptArrowHeaderPoints = 1,
        MoveContentAndDoglegPoints = 2,
    }
}
