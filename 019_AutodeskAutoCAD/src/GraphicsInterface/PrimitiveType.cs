/*
 * Primitive kinds set through RenderBuffer.Type, running without gaps from NoType (0) to
 * TriangleStrip (5).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::PrimitiveType enum.
    /// </summary>
    [Wrapper("AcGi::PrimitiveType")]
    public enum PrimitiveType : int
    {
        TriangleStrip = 5,
        TriangleList = 4,
        LineStrip = 3,
        LineList = 2,
        PointList = 1,
        NoType = 0,
    }
}
