/*
 * An abstract managed wrapper of a native viewport that adds only a typed accessor to its native
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The viewport a ViewportDraw draws into.</summary>
    [Wrapper("AcGiViewport")]
    public abstract class Viewport : RXObject
    {
        protected Viewport(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hides the base accessor and returns the same pointer typed as AcGiViewport; the base
        /// throws ObjectDisposedException once no pointer is held.
        /// </summary>
        internal new unsafe AcGiViewport* GetImpObj()
        {
            return (AcGiViewport*)base.GetImpObj();
        }
    }
}
