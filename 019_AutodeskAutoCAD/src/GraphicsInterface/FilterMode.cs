using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGiGeometry::FilterMode enum.
    /// </summary>
    [Wrapper("AcGiGeometry::FilterMode")]
    public enum FilterMode : int
    {
        FilterNone = 1,
        FilterDefault = 0,
    }
}
