/*
 * Enumerates the background kinds a scene style can use, from DefaultBackground (0) up to
 * ImageBasedLightingBackground (5), and maps them to the native enum through the Wrapper
 * attribute.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wraps the AcDbSceneStyle::BackgroundType enum.
    /// </summary>
    [Wrapper("AcDbSceneStyle::BackgroundType")]
    public enum BackgroundType : int
    {
        ImageBasedLightingBackground = 5,
        SkyBackground = 4,
        ImageBackground = 3,
        GradientBackground = 2,
        SolidBackground = 1,
        DefaultBackground = 0,
    }
}
