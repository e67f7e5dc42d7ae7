/*
 * Five identifier placements are numbered 0 to 4, with EndCuttingPlane as the default, tagged with
 * a Wrapper attribute naming AcDbSectionViewStyle::IdentifierPosition.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbSectionViewStyle::IdentifierPosition")]
    public enum SectionViewIdentifierPosition
    {
        EndCuttingPlane = 0,
        AboveDirectionArrowLine = 1,
        AboveDirectionArrowSymbol = 2,
        StartDirectionArrow = 3,
        EndDirectionArrow = 4,
    }
}
