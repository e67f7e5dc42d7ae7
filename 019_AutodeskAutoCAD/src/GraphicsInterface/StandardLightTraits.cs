using System;
using System.Windows;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>Defines standard light traits.</summary>
    [Wrapper("AcGiStandardLightTraits")]
    public abstract class StandardLightTraits : LightTraits
    {
		/// <summary>Returns or sets this light's intensity.</summary>
        public abstract double Intensity
        {
            // The scale of this value is not enforced here; range checks, if any, belong to the
            // implementing class.
            get;
            set;
        }

		/// <summary>Returns or sets this light's color.</summary>

        public abstract Color LightColor
        {
            // Uses the System.Drawing style Color type, not ColorRGB, so its channels are bytes
            // rather than doubles.
            get;
            set;
        }

		/// <summary>Returns or sets this shadow's shadow parameters.</summary>
        public abstract ShadowParameters Shadow
        {
            get;
            set;
        }

        /// <summary>
        /// Distant, point and spot lights all pass through this constructor on the way to
        /// LightTraits.
        /// </summary>
        protected internal StandardLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
    };

	/// <summary>Used internally. Not for public consumption.</summary>
    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
    internal sealed class ImpStandardLightTraits : StandardLightTraits 
    {
        /// <summary>
        /// The sealed concrete wrapper used when the native object is exactly a standard light.
        /// </summary>
        public ImpStandardLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        public override double Intensity
        {
            get { return Gi.Get<double>(this, "AcGiStandardLightTraits.Intensity"); }
            set { Gi.Set(this, "AcGiStandardLightTraits.Intensity", value); }
        }

        public override Color LightColor
        {
            get { return Gi.Get<Color>(this, "AcGiStandardLightTraits.LightColor"); }
            set { Gi.Set(this, "AcGiStandardLightTraits.LightColor", value); }
        }

        public override ShadowParameters Shadow
        {
            get { return Gi.Get<ShadowParameters>(this, "AcGiStandardLightTraits.Shadow"); }
            set { Gi.Set(this, "AcGiStandardLightTraits.Shadow", value); }
        }

        public override bool On
        {
            get { return Gi.Get<bool>(this, "AcGiLightTraits.On"); }
            set { Gi.Set(this, "AcGiLightTraits.On", value); }
        }
    };
}
