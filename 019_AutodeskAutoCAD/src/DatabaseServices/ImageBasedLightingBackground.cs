/*
 * Background subclass for the native image-based lighting background, with setters for image name,
 * scale, rotation and scene image display. It builds new instances through NativeMethods.ObjectNew
 * with autoDelete true, or wraps an existing pointer.
 */
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbImageBasedLightingBackground")]
    public class ImageBasedLightingBackground : Background
    {
        public ImageBasedLightingBackground() : base(NativeMethods.ObjectNew("AcDbImageBasedLightingBackground"), true) { }
        protected internal ImageBasedLightingBackground(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public string Name { set { } }
        public int Scale { set { } }
        public int Rotation { set { } }
        public bool DisplaySceneImage { set { } }
    }
}
