/*
 * Abstract NonEntityTraits declaring read-write name, scale, rotation and scene-image display for
 * an image-based lighting background. ImpImageBasedLightingBackgroundTraits implements them
 * through Gi.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiImageBasedLightingBackgroundTraits")]
    public abstract class ImageBasedLightingBackgroundTraits : NonEntityTraits
    {
        protected internal ImageBasedLightingBackgroundTraits(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public abstract string Name { get; set; }
        public abstract int Scale { get; set; }
        public abstract int Rotation { get; set; }
        public abstract bool DisplaySceneImage { get; set; }
    }
}
