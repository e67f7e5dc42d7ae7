/*
 * Aligns a view label left, centre or right, numbered 0 to 2, with left as the default.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbModelDocViewStyle::AlignmentType")]
    public enum ModelDocViewLabelAlignmentType
    {
        AlignmentLeft = 0,
        AlignmentCenter = 1,
        AlignmentRight = 2,
    }
}
