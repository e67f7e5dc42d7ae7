/*
 * Picks inches (0), millimeters (1) or pixels (2), tagged with a Wrapper attribute naming
 * AcDbPlotSettings::PlotPaperUnits.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbPlotSettings::PlotPaperUnits")]
    public enum PlotPaperUnit
    {
        Inches = 0,
        Millimeters = 1,
        Pixels = 2,
    }
}
