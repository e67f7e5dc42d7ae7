/*
 * Gives managed code a handle to a native 32-bit BGRA image.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>A 32-bit BGRA image that Geometry.Image draws.</summary>
    [Wrapper("AcGiImageBGRA32")]
    public class ImageBGRA32 : RXObject
    {
        internal protected ImageBGRA32(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Narrows the base class's native pointer to the image type, for calls into native code.
        /// </summary>
        internal new unsafe AcGiImageBGRA32* GetImpObj()
        {
            return (AcGiImageBGRA32*)base.GetImpObj();
        }
    }
}
