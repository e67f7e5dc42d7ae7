/*
 * States where a plot style name comes from: by layer (0), by block (1), the dictionary default
 * (2) or by id (3).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::PlotStyleNameType")]
    public enum PlotStyleNameType
    {
        PlotStyleNameByLayer = 0,
        PlotStyleNameByBlock = 1,
        PlotStyleNameIsDictionaryDefault = 2,
        PlotStyleNameById = 3,
    }
}
