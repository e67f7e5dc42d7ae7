/*
 * Gives draw code running for one viewport access to that viewport, its geometry, sub-entity
 * traits, context and regeneration state. ViewportDraw declares these members and ImpViewportDraw
 * implements them. Each implementing member queries Gi.Get with a fixed key. Members that return
 * wrappers fetch a pointer that way and wrap it in a fresh Imp object with autoDelete false, so
 * repeated reads give distinct managed objects.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiViewportDraw")]
    public abstract class ViewportDraw : CommonDraw
    {
        /// <summary>
        /// Returns the view state of the current database.
        /// </summary>
        
        public abstract Viewport Viewport { get; }

        public abstract ViewportGeometry Geometry { get; }

        /// <summary>
        ///   Indicates whether the current view has changed since the last
        ///   execution of the WorldDraw.  (RO)
        /// </summary>
        
        public abstract int SequenceNumber { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IsValidId(IntPtr id);

        public abstract ObjectId ViewportObjectId { get; }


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

        /// <summary>
        /// Zero is rejected first, so even a stored zero id never validates. Any other id passes
        /// only if it equals the pointer read under AcGiViewportDraw.ViewportId at call time.
        /// </summary>
        public override bool IsValidId(IntPtr id)
        {
            return id != IntPtr.Zero && id == Gi.Get<IntPtr>(this, "AcGiViewportDraw.ViewportId");
        }

        public override double Deviation(DeviationType deviationType, Point3d pointOnCurve)
        {
            // Builds the key by appending the enum value, which C# concatenation renders through
            // ToString, so each named DeviationType reads its own key. An undefined numeric value
            // would append its digits instead.
            return Gi.Get<double>(this, "AcGiCommonDraw.Deviation." + deviationType);
        }

        /// <summary>
        /// Each read wraps the fetched pointer in a new ImpViewport; identity comparisons between
        /// two reads will not match.
        /// </summary>
        public override Viewport Viewport
        {
            get { return new ImpViewport(Gi.Get<IntPtr>(this, "AcGiViewportDraw.Viewport"), false); }
        }

        public override ViewportGeometry Geometry
        {
            get { return new ImpViewportGeometry(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Geometry"), false); }
        }

        public override int SequenceNumber
        {
            get { return Gi.Get<int>(this, "AcGiViewportDraw.SequenceNumber"); }
        }

        public override ObjectId ViewportObjectId
        {
            get { return Gi.Get<ObjectId>(this, "AcGiViewportDraw.ViewportObjectId"); }
        }

        public override RegenType RegenType
        {
            get { return Gi.Get<RegenType>(this, "AcGiCommonDraw.RegenType"); }
        }

        public override bool RegenAbort
        {
            // Makes two lookups: first the geometry pointer under AcGiCommonDraw.Geometry, then
            // the Aborted flag read against that pointer rather than against this draw object.
            get { return Gi.Get<bool>(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Geometry"), "AcGiGeometry.Aborted"); }
        }

        public override SubEntityTraits SubEntityTraits
        {
            get { return new ImpSubEntityTraits(Gi.Get<IntPtr>(this, "AcGiCommonDraw.SubEntityTraits"), false); }
        }

        /// <summary>
        /// Uses the same key and wrapper type as Geometry, so the two properties differ only in
        /// their declared return type.
        /// </summary>
        public override Geometry RawGeometry
        {
            get { return new ImpViewportGeometry(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Geometry"), false); }
        }

        public override Context Context
        {
            get { return new ImpContext(Gi.Get<IntPtr>(this, "AcGiCommonDraw.Context"), false); }
        }

        public override bool IsDragging
        {
            get { return Gi.Get<bool>(this, "AcGiCommonDraw.IsDragging"); }
        }

        public override int NumberOfIsolines
        {
            get { return Gi.Get<int>(this, "AcGiCommonDraw.NumberOfIsolines"); }
        }
    }
}
