/*
 * Lists leader directions numbered 0 to 4; UnknownLeader is 0, so a default-initialized value
 * reads as unknown.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbMLeaderStyle::LeaderDirectionType")]
    public enum LeaderDirectionType
    {
        UnknownLeader = 0,
        LeftLeader = 1,
        RightLeader = 2,
        TopLeader = 3,
        BottomLeader = 4,
    }
}
