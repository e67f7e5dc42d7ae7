/*
 * Chooses how a swept entity and its path are aligned, with values 0 to 3 and NoAlignment as the
 * default.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbSweepOptions::AlignOption")]
    public enum SweepOptionsAlignOption
    {
        NoAlignment = 0,
        AlignSweepEntityToPath = 1,
        TranslateSweepEntityToPath = 2,
        TranslatePathToSweepEntity = 3,
    }
}
