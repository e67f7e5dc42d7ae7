/*
 * Wraps the native RapidRT render-settings traits: a quit condition, a render time and level, a
 * lighting mode, and a filter type with width and height. The public abstract class declares these
 * seven properties and a typed native pointer. The internal sealed subclass implements each one by
 * forwarding to Gi.Get or Gi.Set with a key naming the native class and the property.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiRapidRTRenderSettingsTraits")]
    public abstract class RapidRTRenderSettingsTraits : NonEntityTraits {
        /// <summary>
        /// None of these properties needs a MarshalAs attribute, because their types are enums, int
        /// and float rather than bool.
        /// </summary>
        public abstract RapidRTQuitCondition QuitCondition
        {
            get;
            set;
        }

        /// <summary>
        /// RenderTime and RenderLevel are plain ints, and this wrapper does no range check, so any
        /// int, including zero or a negative value, is passed to Gi as given.
        /// </summary>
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
        /// FilterWidth and FilterHeight are float, not double, so the generic Gi calls that
        /// implement them must use float to match.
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
        /// Reinterprets the base pointer as the native RapidRT settings type without any check.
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

    /// <summary>
    /// Every getter and setter uses the key prefix AcGiRapidRTRenderSettingsTraits, which matches
    /// the name in the Wrapper attribute on the base class.
    /// </summary>
    internal sealed class ImpRapidRTRenderSettingsTraits : RapidRTRenderSettingsTraits {
        public ImpRapidRTRenderSettingsTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }

        public override RapidRTQuitCondition QuitCondition
        {
            get { return Gi.Get<RapidRTQuitCondition>(this, "AcGiRapidRTRenderSettingsTraits.QuitCondition"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.QuitCondition", value); }
        }

        public override int RenderTime
        {
            get { return Gi.Get<int>(this, "AcGiRapidRTRenderSettingsTraits.RenderTime"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.RenderTime", value); }
        }

        public override int RenderLevel
        {
            get { return Gi.Get<int>(this, "AcGiRapidRTRenderSettingsTraits.RenderLevel"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.RenderLevel", value); }
        }

        public override RapidRTLightingMode LightingMode
        {
            get { return Gi.Get<RapidRTLightingMode>(this, "AcGiRapidRTRenderSettingsTraits.LightingMode"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.LightingMode", value); }
        }

        public override RapidRTFilterType FilterType
        {
            get { return Gi.Get<RapidRTFilterType>(this, "AcGiRapidRTRenderSettingsTraits.FilterType"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.FilterType", value); }
        }

        public override float FilterWidth
        {
            get { return Gi.Get<float>(this, "AcGiRapidRTRenderSettingsTraits.FilterWidth"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.FilterWidth", value); }
        }

        public override float FilterHeight
        {
            get { return Gi.Get<float>(this, "AcGiRapidRTRenderSettingsTraits.FilterHeight"); }
            set { Gi.Set(this, "AcGiRapidRTRenderSettingsTraits.FilterHeight", value); }
        }
    }
}
