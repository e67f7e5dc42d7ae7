/*
 * Update rates for RenderBuffer.UpdateFrequency; the members are declared out of order, but their
 * values run from Static (0) to Streaming (3).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::UpdateFrequency enum.
    /// </summary>
    [Wrapper("AcGi::UpdateFrequency")]
    public enum UpdateFrequency : int
    {
        Static = 0,
        Streaming = 3,
        HighFrequency = 2,
        LowFrequency = 1,
    }
}
