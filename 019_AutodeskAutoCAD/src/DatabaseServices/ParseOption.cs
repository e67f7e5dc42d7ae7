/*
 * Lists three parse options numbered 0 to 2; the values run in sequence rather than as bits, and
 * no Flags attribute is set.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcValue::ParseOption")]
    public enum ParseOption
    {
        ParseOptionNone = 0,
        SetDefaultFormat = 1,
        PreserveMtextFormat = 2,
    }
}
