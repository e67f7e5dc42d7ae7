/*
 * Wraps the native render-settings traits: five switches for materials, texture sampling, back
 * faces, shadows and a diagnostic background, plus a model scale factor. The abstract public class
 * declares them and exposes the typed native pointer. The internal sealed subclass implements
 * every accessor by calling Gi.Get or Gi.Set with a key of native class name and property name.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiRenderSettingsTraits")]
    public abstract class RenderSettingsTraits : NonEntityTraits {
        /// <summary>
        /// All five flags are marshalled as one byte through MarshalAs U1 on both the return value
        /// and the setter parameter.
        /// </summary>
        public abstract bool MaterialEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool TextureSampling { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool BackFacesEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool ShadowsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool DiagnosticBackgroundEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// The scale factor is passed through unchecked, so a zero or negative value reaches Gi as
        /// given.
        /// </summary>
        public abstract double ModelScaleFactor { get; set; }

        /// <summary>
        /// Reinterprets the base pointer as the native render-settings type without checking it.
        /// </summary>
        internal unsafe AcGiRenderSettingsTraits* GetImpObj() {
            return (AcGiRenderSettingsTraits*)base.GetImpObj();
        }

        protected internal RenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    /// <summary>
    /// The constructor forwards its pointer and flag unchanged to the base constructor, as the
    /// other traits wrappers do.
    /// </summary>
    internal sealed class ImpRenderSettingsTraits : RenderSettingsTraits {
        public ImpRenderSettingsTraits(IntPtr umanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(umanagedPointer, autoDelete) {
        }

        /// <summary>
        /// Each getter and its setter share one key: AcGiRenderSettingsTraits followed by the
        /// property name.
        /// </summary>
        public override bool MaterialEnabled
        {
            get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.MaterialEnabled"); }
            set { Gi.Set(this, "AcGiRenderSettingsTraits.MaterialEnabled", value); }
        }

        public override bool TextureSampling
        {
            get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.TextureSampling"); }
            set { Gi.Set(this, "AcGiRenderSettingsTraits.TextureSampling", value); }
        }

        public override bool BackFacesEnabled
        {
            get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.BackFacesEnabled"); }
            set { Gi.Set(this, "AcGiRenderSettingsTraits.BackFacesEnabled", value); }
        }

        public override bool ShadowsEnabled
        {
            get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.ShadowsEnabled"); }
            set { Gi.Set(this, "AcGiRenderSettingsTraits.ShadowsEnabled", value); }
        }

        public override bool DiagnosticBackgroundEnabled
        {
            get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.DiagnosticBackgroundEnabled"); }
            set { Gi.Set(this, "AcGiRenderSettingsTraits.DiagnosticBackgroundEnabled", value); }
        }

        public override double ModelScaleFactor
        {
            get { return Gi.Get<double>(this, "AcGiRenderSettingsTraits.ModelScaleFactor"); }
            set { Gi.Set(this, "AcGiRenderSettingsTraits.ModelScaleFactor", value); }
        }
    }
}
