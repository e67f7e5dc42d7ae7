/*
 * Keys for ContextualAttributes.flag. ImpContextualAttributes forms its lookup string from each
 * member's name, not from the value 2–4.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGiContextualAttributes::ContextualFlag enum.
    /// </summary>
    [Wrapper("AcGiContextualAttributes::ContextualFlag")]
    public enum ContextualFlag : int
    {
        GridAxisTintXYZ = 4,
        GridMinorTintXYZ = 3,
        GridMajorTintXYZ = 2,
    }
}
