/*
 * Usage roles for VertexField.Usage; 1, 2, 4 and 8 have no member, so not every integer from 0 to
 * 12 is named.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::VertexFieldUsage enum.
    /// </summary>
    [Wrapper("AcGi::VertexFieldUsage")]
    public enum VertexFieldUsage : int
    {
        Normal = 3,
        MaxFieldUsage = 12,
        Color4F = 11,
        ColorDW = 10,
        MarkerID = 9,
        Bitangent = 7,
        Tangent = 6,
        Texture = 5,
        Position = 0,
    }
}
