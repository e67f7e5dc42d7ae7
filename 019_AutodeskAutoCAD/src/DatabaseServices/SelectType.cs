/*
 * Window is 1 and Crossing is 2, so the default value 0 names neither.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::SelectType")]
    public enum SelectType
    {
        Window = 1,
        Crossing = 2,
    }
}
