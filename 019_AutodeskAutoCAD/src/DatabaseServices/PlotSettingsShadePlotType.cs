/*
 * Lists six shade plot modes numbered 0 to 5, with the same names and numbers as ShadePlotType but
 * as a distinct type that needs an explicit cast.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbPlotSettings::ShadePlotType")]
    public enum PlotSettingsShadePlotType
    {
        AsDisplayed = 0,
        Wireframe = 1,
        Hidden = 2,
        Rendered = 3,
        VisualStyle = 4,
        RenderPreset = 5,
    }
}
