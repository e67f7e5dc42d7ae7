/*
 * Wraps a native glyph as a Drawable whose attribute, world-draw and viewport-flag hooks return
 * fixed results that derived classes cannot change. Placement is the one settable piece:
 * ImpGlyph's SetLocation passes the point to Gi.Set under AcGiGlyph.Location.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiGlyph")]
    public abstract class Glyph : Drawable
    {
        protected Glyph(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
        
        internal unsafe AcGiGlyph* GetImpObj()
        {
            return (AcGiGlyph*)base.GetImpObj();
        }

        public abstract void SetLocation(Point3d point);

        /// <summary>
        /// These three overrides are sealed: SubSetAttributes and SubViewportDrawLogicalFlags
        /// return 1, and SubWorldDraw returns true, whatever argument they receive.
        /// </summary>
        protected internal sealed override int SubSetAttributes(DrawableTraits traits)
        {
            return 1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected internal sealed override bool SubWorldDraw(WorldDraw wd)
        {
            return true;
        }

        protected internal sealed override int SubViewportDrawLogicalFlags(ViewportDraw vd)
        {
            return 1;
        }
    }

    internal sealed class ImpGlyph : Glyph
    {
        public ImpGlyph(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        protected internal sealed override void SubViewportDraw(ViewportDraw vd) { }

        public override void SetLocation(Point3d point)
        {
            Gi.Set(this, "AcGiGlyph.Location", point);
        }
    }
}
