/*
 * Component formats for VertexField.Type. The values skip 8–14 and 17–19, and MaxFieldType is 24,
 * one above Int4, so a plain loop from 0 to 24 would hit unnamed values.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::VertexFieldType enum.
    /// </summary>
    [Wrapper("AcGi::VertexFieldType")]
    public enum VertexFieldType : int
    {
        MaxFieldType = 24,
        Int4 = 23,
        Int3 = 22,
        Int2 = 21,
        Int1 = 20,
        ShortFloat4 = 16,
        ShortFloat2 = 15,
        Short4 = 7,
        Short2 = 6,
        Byte4 = 5,
        Color4 = 4,
        Float4 = 3,
        Float3 = 2,
        Float2 = 1,
        Float1 = 0,
    }
}
