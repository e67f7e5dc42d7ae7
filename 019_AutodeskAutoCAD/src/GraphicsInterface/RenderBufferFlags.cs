using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::RenderBufferFlags enum.
    /// </summary>
    [Wrapper("AcGi::RenderBufferFlags")]
    public enum RenderBufferFlags : int
    {
        NoLighting = 1,
    }
}
