/*
 * Classifies how a long transaction's database relates: same (0), xref (1) or unrelated (2).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::LongTransactionType")]
    public enum LongTransactionType
    {
        SameDb = 0,
        XRefDb = 1,
        UnrelatedDb = 2,
    }
}
