/*
 * Fill subclass for the native image fill. The public constructor allocates through
 * NativeCore.NativeHeap.New with autoDelete true, and the internal constructor wraps an existing
 * pointer. Setters cover size, mapper, brightness, contrast, fade, outside fill, screen alignment,
 * transparency flags and the image source.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Drawing;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiImageFill")]
    public class ImageFill : Fill
    {
        public ImageFill() : base(NativeCore.NativeHeap.New("AcGiImageFill"), true) { }
        internal ImageFill(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public Vector2d Size { set { } }
        public Mapper ImageMapper { set { } }
        /// <summary>
        /// Being byte, brightness, contrast and fade each accept only 0–255.
        /// </summary>
        public byte Brightness { set { } }
        public byte Contrast { set { } }
        public byte Fade { set { } }
        public bool FillOutside { set { } }
        public bool ShowOnlyWhenScreenAligned { set { } }
        public ImageTransparencyFlags TransparencyFlags { set { } }
        public ImageSource Image { set { } }
    }
}
