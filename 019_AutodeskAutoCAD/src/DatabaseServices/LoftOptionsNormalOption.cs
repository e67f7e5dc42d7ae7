/*
 * Lists six loft normal options numbered 0 to 5, with NoNormal as the default and UseDraftAngles
 * last.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbLoftOptions::NormalOption")]
    public enum LoftOptionsNormalOption
    {
        NoNormal = 0,
        FirstNormal = 1,
        LastNormal = 2,
        EndsNormal = 3,
        AllNormal = 4,
        UseDraftAngles = 5,
    }
}
