/*
 * Each value times 90 gives the named angle; for example, Degrees270 is 3, and 3 × 90 = 270.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbPlotSettings::PlotRotation")]
    public enum PlotRotation
    {
        Degrees000 = 0,
        Degrees090 = 1,
        Degrees180 = 2,
        Degrees270 = 3,
    }
}
