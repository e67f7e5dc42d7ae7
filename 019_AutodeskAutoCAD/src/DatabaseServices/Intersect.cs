/*
 * Selects which operands an intersection may extend; ExtendBoth equals ExtendThis combined with
 * ExtendArgument, since 1 | 2 = 3.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::Intersect")]
    public enum Intersect
    {
        OnBothOperands = 0x0,
        ExtendThis = 0x1,
        ExtendArgument = 0x2,
        ExtendBoth = 0x3,
    }
}
