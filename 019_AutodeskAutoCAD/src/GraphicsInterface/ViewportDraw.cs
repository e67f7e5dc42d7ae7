using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiViewportDraw")]
    public abstract class ViewportDraw : CommonDraw
    {
        /// <summary>
        /// Returns the view state of the current database.
        /// </summary>
        
        public abstract Viewport Viewport { get; }

        /// <summary>
        /// Viewport geometry, which adds eye- and device-space primitives to the shared set.
        /// </summary>
        public abstract ViewportGeometry Geometry { get; }

        /// <summary>
        ///   Indicates whether the current view has changed since the last
        ///   execution of the WorldDraw.  (RO)
        /// </summary>
        
        public abstract int SequenceNumber { get; }

        /// <summary>
        /// Checks the given native id against this draw context.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IsValidId(IntPtr id);

        public abstract ObjectId ViewportObjectId { get; }


        /// <summary>
        /// Narrows the base pointer to the native viewport draw type, which is valid only for this
        /// wrapper.
        /// </summary>
        internal unsafe AcGiViewportDraw* GetImpObj()
        {
            return (AcGiViewportDraw*)base.GetImpObj();
        }

        protected ViewportDraw(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
    }

    /// <summary>
    /// Implementation of ViewportDraw.
    /// </summary>
    internal sealed class ImpViewportDraw : ViewportDraw
    {
        public ImpViewportDraw(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}
