/*
 * Viewport shade plot modes numbered 0 to 5 match PlotSettingsShadePlotType number for number, but
 * converting between the two needs an explicit cast.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbViewport::ShadePlotType")]
    public enum ShadePlotType
    {
        AsDisplayed = 0,
        Wireframe = 1,
        Hidden = 2,
        Rendered = 3,
        VisualStyle = 4,
        RenderPreset = 5,
    }
}
