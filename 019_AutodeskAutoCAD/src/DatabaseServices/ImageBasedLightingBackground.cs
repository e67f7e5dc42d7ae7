using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.SceneGraphManaged;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wraps the native AcDbImageBasedLightingBackground and derives from Background.
    /// </summary>
    [Wrapper("AcDbImageBasedLightingBackground")]
    public class ImageBasedLightingBackground : Background
    {
        public string Name { set { } }
        /// <summary>
        /// Scale and Rotation are integers, so fractional values cannot be passed through.
        /// </summary>
        public int Scale { set { } }
        public int Rotation { set { } }
        public bool DisplaySceneImage { set { } }
    }
}
