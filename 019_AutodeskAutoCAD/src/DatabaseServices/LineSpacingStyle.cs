/*
 * Numbering starts at 1, so the default value 0 matches neither AtLeast nor Exactly.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::LineSpacingStyle")]
    public enum LineSpacingStyle
    {
        AtLeast = 1,
        Exactly = 2,
    }
}
