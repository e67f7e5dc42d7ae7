/*
 * Points the direction arrows towards the cutting plane (0, the default) or away from it (1).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbSectionViewStyle::ArrowDirection")]
    public enum SectionViewArrowDirection
    {
        TowardsCuttingPlane = 0,
        AwayFromCuttingPlane = 1,
    }
}
