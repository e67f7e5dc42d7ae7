/*
 * Row kinds use the bit values 0, 1, 2 and 4 without a Flags attribute.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::RowType")]
    public enum RowType
    {
        UnknownRow = 0,
        DataRow = 1,
        TitleRow = 2,
        HeaderRow = 4,
    }
}
