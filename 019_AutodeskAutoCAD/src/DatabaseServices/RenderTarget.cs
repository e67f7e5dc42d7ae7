using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wraps the AcDbRapidRTRenderSettings::RenderTarget enum.
    /// </summary>
    [Wrapper("AcDbRapidRTRenderSettings::RenderTarget")]
    public enum RenderTarget : int
    {
        Time = 1,
        Level = 0,
    }
}
