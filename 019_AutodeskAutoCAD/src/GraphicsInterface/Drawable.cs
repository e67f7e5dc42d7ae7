using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Base of everything that can draw itself: database objects, glyphs and drawables written in
    /// managed code. The public calls go to the native drawable, which applies the registered
    /// overrules and otherwise calls back the Sub* members of this object.
    /// </summary>
    [Wrapper("AcGiDrawable")]
    public abstract class Drawable : RXObject
    {
        /// <summary>
        /// Wraps a native drawable. A null pointer makes a new native drawable that calls back
        /// this managed object; the wrapper owns it.
        /// </summary>
        protected unsafe Drawable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer == IntPtr.Zero ? Module1.NewManagedDrawable() : unmanagedPointer, unmanagedPointer == IntPtr.Zero || autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
                Module1.BindManagedDrawable(GetImpObj(), this);
        }

        internal new unsafe AcGiDrawable* GetImpObj()
        {
            return (AcGiDrawable*)base.GetImpObj();
        }

        /// <summary>Sets the traits the drawable draws with; returns the native attribute flags.</summary>
        public unsafe int SetAttributes(DrawableTraits traits)
        {
            uint result = Module1.DrawableSetAttributes(GetImpObj(), traits.GetImpObj());
            GC.KeepAlive(this);
            return (int)result;
        }

        /// <summary>Draws the viewport-independent graphics; false asks for ViewportDraw too.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool WorldDraw(WorldDraw wd)
        {
            bool result = Module1.DrawableWorldDraw(GetImpObj(), wd.GetImpObj());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void ViewportDraw(ViewportDraw vd)
        {
            Module1.DrawableViewportDraw(GetImpObj(), vd.GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe int ViewportDrawLogicalFlags(ViewportDraw vd)
        {
            uint result = Module1.DrawableViewportDrawLogicalFlags(GetImpObj(), vd.GetImpObj());
            GC.KeepAlive(this);
            return (int)result;
        }

        /// <summary>
        /// The drawable's own attribute step, called when no overrule takes the call. The default
        /// is the native drawable's.
        /// </summary>
        protected internal virtual unsafe int SubSetAttributes(DrawableTraits traits)
        {
            uint result = Module1.NativeDrawableSetAttributes(GetImpObj(), traits.GetImpObj());
            GC.KeepAlive(this);
            return (int)result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected internal virtual unsafe bool SubWorldDraw(WorldDraw wd)
        {
            bool result = Module1.NativeDrawableWorldDraw(GetImpObj(), wd.GetImpObj());
            GC.KeepAlive(this);
            return result;
        }

        protected internal virtual unsafe void SubViewportDraw(ViewportDraw vd)
        {
            Module1.NativeDrawableViewportDraw(GetImpObj(), vd.GetImpObj());
            GC.KeepAlive(this);
        }

        protected internal virtual unsafe int SubViewportDrawLogicalFlags(ViewportDraw vd)
        {
            uint result = Module1.NativeDrawableViewportDrawLogicalFlags(GetImpObj(), vd.GetImpObj());
            GC.KeepAlive(this);
            return (int)result;
        }
    }
}
