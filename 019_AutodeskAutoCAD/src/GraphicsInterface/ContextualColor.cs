/*
 * Keys for ContextualAttributes.color: grid major, minor and axis at 33–35, light colors at 36–44
 * and camera colors at 45–47. ImpContextualAttributes builds its lookup string from the member
 * name, so renaming a member changes the key.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{


    /// <summary>
    /// Wraps the AcGiContextualAttributes::ContextualColor enum.
    /// </summary>
    [Wrapper("AcGiContextualAttributes::ContextualColor")]
    public enum ContextualColor : int
    {
        kGridAxis = 35,
        GridMajor = 33,
        CameraClipping = 47,
        CameraFrustrum = 46,
        CameraGlyphs = 45,
        LightDistanceColor = 44,
        LightShapeColor = 43,
        LightWebMissingColor = 42,
        LightWebColor = 41,
        LightEndLimit = 40,
        LightStartLimit = 39,
        LightFalloff = 38,
        LightHotspot = 37,
        LightGlyphs = 36,
        GridMinor = 34,
    }
}
