/*
 * Wraps the native render-environment traits: an enable flag, a background flag, a fog colour,
 * near and far distances and percentages, and an environment map texture. The abstract class
 * declares them along with the typed pointer accessor. The internal sealed subclass routes each
 * get and set through Gi with a key made of the native class name and the property name.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiRenderEnvironmentTraits")]
    public abstract class RenderEnvironmentTraits : NonEntityTraits {
        public abstract bool Enable { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool IsBackground { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// FogColor uses the fully qualified EntityColor type because the Colors namespace is not
        /// imported in this file.
        /// </summary>
        public abstract Autodesk.AutoCAD.Colors.EntityColor FogColor { get; set; }
        /// <summary>
        /// Near and far values are independent properties; nothing here checks that near is below
        /// far or that the percentages stay within any range.
        /// </summary>
        public abstract double NearDistance { get; set; }
        public abstract double FarDistance { get; set; }
        public abstract double NearPercentage { get; set; }
        public abstract double FarPercentage { get; set; }
        /// <summary>
        /// EnvironmentMap is a reference-type MaterialTexture, unlike the value-typed properties
        /// around it, so whatever Gi.Get returns for it, null included, is passed through
        /// unchanged.
        /// </summary>
        public abstract MaterialTexture EnvironmentMap { get; set; }

        /// <summary>
        /// Casts the base pointer to the native render-environment type without checking it.
        /// </summary>
        internal unsafe AcGiRenderEnvironmentTraits* GetImpObj() {
            return (AcGiRenderEnvironmentTraits*)base.GetImpObj();
        }

        protected internal RenderEnvironmentTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    internal sealed class ImpRenderEnvironmentTraits : RenderEnvironmentTraits {
        public ImpRenderEnvironmentTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }

        public override bool Enable
        {
            get { return Gi.Get<bool>(this, "AcGiRenderEnvironmentTraits.Enable"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.Enable", value); }
        }

        public override bool IsBackground
        {
            get { return Gi.Get<bool>(this, "AcGiRenderEnvironmentTraits.IsBackground"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.IsBackground", value); }
        }

        public override Autodesk.AutoCAD.Colors.EntityColor FogColor
        {
            get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiRenderEnvironmentTraits.FogColor"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.FogColor", value); }
        }

        public override double NearDistance
        {
            get { return Gi.Get<double>(this, "AcGiRenderEnvironmentTraits.NearDistance"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.NearDistance", value); }
        }

        public override double FarDistance
        {
            get { return Gi.Get<double>(this, "AcGiRenderEnvironmentTraits.FarDistance"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.FarDistance", value); }
        }

        public override double NearPercentage
        {
            get { return Gi.Get<double>(this, "AcGiRenderEnvironmentTraits.NearPercentage"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.NearPercentage", value); }
        }

        public override double FarPercentage
        {
            get { return Gi.Get<double>(this, "AcGiRenderEnvironmentTraits.FarPercentage"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.FarPercentage", value); }
        }

        /// <summary>
        /// No null check is made on the texture before it is handed to Gi.Set.
        /// </summary>
        public override MaterialTexture EnvironmentMap
        {
            get { return Gi.Get<MaterialTexture>(this, "AcGiRenderEnvironmentTraits.EnvironmentMap"); }
            set { Gi.Set(this, "AcGiRenderEnvironmentTraits.EnvironmentMap", value); }
        }
    }
}
