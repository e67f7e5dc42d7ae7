/*
 * Selects a render target by level (0), by time (1) or infinite (2).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbRapidRTRenderSettings::RenderTarget")]
    public enum RapidRTRenderTarget
    {
        Level = 0,
        Time = 1,
        Infinite = 2,
    }
}
