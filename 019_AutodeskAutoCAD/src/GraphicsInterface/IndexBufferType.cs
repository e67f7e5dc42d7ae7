/*
 * Index element kinds reported by IndexBuffer.Type, mapped to the native enum by the Wrapper
 * attribute.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::IndexBufferType enum.
    /// </summary>
    [Wrapper("AcGi::IndexBufferType")]
    public enum IndexBufferType : int
    {
        kIndexUInt32 = 4,
        kIndexUInt16 = 2,
        kIndexUndefined = 0,
    }
}
