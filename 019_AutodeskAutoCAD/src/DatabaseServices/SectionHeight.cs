/*
 * Picks a height above (1) or below (2) the section line; 0 names neither.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbSection::Height")]
    public enum SectionHeight
    {
        HeightAboveSectionLine = 1,
        HeightBelowSectionLine = 2,
    }
}
