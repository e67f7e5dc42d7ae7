/*
 * Names three leader kinds; InVisibleLeader is 0 and therefore the default value.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbMLeaderStyle::LeaderType")]
    public enum LeaderType
    {
        InVisibleLeader = 0,
        StraightLeader = 1,
        SplineLeader = 2,
    }
}
