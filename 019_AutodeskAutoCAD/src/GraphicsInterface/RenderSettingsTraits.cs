using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface {
    /// <summary>
    /// Abstract wrapper over the general render switches and the model scale factor.
    /// </summary>
    [Wrapper("AcGiRenderSettingsTraits")]
    public abstract class RenderSettingsTraits : NonEntityTraits {
        public abstract bool MaterialEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool TextureSampling { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool BackFacesEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool ShadowsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool DiagnosticBackgroundEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract double ModelScaleFactor { get; set; }

        /// <summary>
        /// Narrows the base pointer to native render settings traits.
        /// </summary>
        internal unsafe AcGiRenderSettingsTraits* GetImpObj() {
            return (AcGiRenderSettingsTraits*)base.GetImpObj();
        }

        protected internal RenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    internal sealed class ImpRenderSettingsTraits : RenderSettingsTraits {
        /// <summary>
        /// Forwards the pointer and the ownership flag unchanged to the base.
        /// </summary>
        public ImpRenderSettingsTraits(IntPtr umanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(umanagedPointer, autoDelete) {
        }
    }
}
