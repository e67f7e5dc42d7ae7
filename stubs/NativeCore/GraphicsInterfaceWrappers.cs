// Stand-in for the CAD host's native core (README, "Stand-ins"): the native halves of the partial
// graphics-interface wrappers: the constructor of ImageFileTexture and the native drawing object
// behind GdiDrawObject.
using System;
using System.Drawing;
using Autodesk.AutoCAD.GraphicsInterface;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public sealed partial class ImageFileTexture
    {
        public ImageFileTexture() : base(NativeHeap.New("AcGiImageFileTexture"), true)
        {
        }
    }

    public abstract partial class GdiDrawObject
    {
        /// <summary>Binds the native drawing object to this managed one, which draws for it.</summary>
        private void InitUnmanagedObject()
        {
            if (UnmanagedObject != IntPtr.Zero)
                Gi.Bind(UnmanagedObject, this);
        }
    }

    internal sealed partial class ImpGdiDrawObject
    {
        /// <summary>Drawing into a device context needs a display; the stand-in has none.</summary>
        public override bool Draw(nint hDC, Rectangle bounds) => false;

        public override int Width => Gi.Get<int>(this, "AcGiGdiDrawObject.Width");

        public override int Height => Gi.Get<int>(this, "AcGiGdiDrawObject.Height");
    }
}
