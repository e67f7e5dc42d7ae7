/*
 * Exposes three read-only facts about a drawing pass (plot generation, boundary clipping and the
 * owning Database) through the abstract Context and its sealed implementation ImpContext. Each
 * ImpContext getter passes itself and a fixed key to Gi.Get and returns the typed result. Nothing
 * is cached, so every read repeats the call.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiContext")]
    public abstract class Context : RXObject
    {
        public abstract bool IsPlotGeneration { [return: MarshalAs(UnmanagedType.U1)] get; }

        public abstract Autodesk.AutoCAD.DatabaseServices.Database Database { get; }

        public abstract bool IsBoundaryClipping { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Reinterprets the pointer held by the RXObject base as an AcGiContext pointer; the C#
        /// pointer cast performs no type check.
        /// </summary>
        internal unsafe AcGiContext* GetImpObj()
        {
            return (AcGiContext*)base.GetImpObj();
        }

        protected Context(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
    }

    internal sealed class ImpContext : Context
    {
        public ImpContext(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public override bool IsPlotGeneration
        {
            get { return Gi.Get<bool>(this, "AcGiContext.IsPlotGeneration"); }
        }

        public override Database Database
        {
            get { return Gi.Get<Database>(this, "AcGiContext.Database"); }
        }

        public override bool IsBoundaryClipping
        {
            get { return Gi.Get<bool>(this, "AcGiContext.IsBoundaryClipping"); }
        }
    }
}
