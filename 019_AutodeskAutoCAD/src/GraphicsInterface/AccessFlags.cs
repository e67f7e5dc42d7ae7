using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Wraps the AcGi::AccessFlags enum.
    /// </summary>
    [Wrapper("AcGi::AccessFlags")]
    public enum AccessFlags : int
    {
        ReadWrite = 3,
        NoAccess = 0,
        WriteOnly = 2,
        ReadOnly = 1,
    }
}
