using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface {
    /// <summary>
    /// Abstract wrapper over the ray-tracer settings: stop condition, time or level limits,
    /// lighting and pixel filter.
    /// </summary>
    [Wrapper("AcGiRapidRTRenderSettingsTraits")]
    public abstract class RapidRTRenderSettingsTraits : NonEntityTraits {
        /// <summary>
        /// Picks the stop rule for the render; RenderTime and RenderLevel are the limits that the
        /// rule would use.
        /// </summary>
        public abstract RapidRTQuitCondition QuitCondition
        {
            get;
            set;
        }

        public abstract int RenderTime
        {
            get;
            set;
        }

        public abstract int RenderLevel
        {
            get;
            set;
        }

        public abstract RapidRTLightingMode LightingMode
        {
            get;
            set;        
        }

        public abstract RapidRTFilterType FilterType 
        { 
            get; 
            set;
        }

        /// <summary>
        /// Filter width and height are single-precision floats, unlike the doubles used elsewhere
        /// in these traits.
        /// </summary>
        public abstract float FilterWidth 
        { 
            get;
            set;
        }

        public abstract float FilterHeight
        {
            get;
            set;
        }

        /// <summary>
        /// The cast assumes the native object is ray-tracer render settings.
        /// </summary>
        internal unsafe AcGiRapidRTRenderSettingsTraits* GetImpObj()
        {
            return (AcGiRapidRTRenderSettingsTraits*)base.GetImpObj();
        }

        protected internal RapidRTRenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    internal sealed class ImpRapidRTRenderSettingsTraits : RapidRTRenderSettingsTraits {
        public ImpRapidRTRenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }
}
