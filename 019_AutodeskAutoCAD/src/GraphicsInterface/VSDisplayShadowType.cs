using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>Which shadows a visual style or scene style shows.</summary>
    [Wrapper("AcGiVisualStyleProperties::DisplayShadowType")]
    public enum VSDisplayShadowType : int
    {
        None = 0,
        GroundPlane = 1,
        Full = 2,
        FullAndGround = 3,
    }
}
