/*
 * Describes a light radiating from a point. The abstract class lists position, attenuation,
 * physical intensity, lamp color, a target location and a flag saying whether that target is used.
 * The sealed implementation forwards each property to Gi.Get or Gi.Set, keyed by
 * AcGiPointLightTraits plus the member name. It maps the inherited standard-light and On members
 * to the keys of their declaring classes. The web-light implementation reuses these same
 * point-level keys for the members it inherits from this class.
 */
using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines point light traits.</summary>

	[Wrapper("AcGiPointLightTraits")]
	public abstract class PointLightTraits : StandardLightTraits
	{
		/// <summary>Returns or sets the position of this point.</summary>
		
		public abstract Point3d Position
		{ 
			get;
			set;
		}

		/// <summary>Returns or sets the light attenuation.</summary>
		public abstract LightAttenuation Attenuation
		{
			get;
			set;
		}

		/// <summary>Returns or sets the physical intensity.</summary>
		public abstract double PhysicalIntensity
		{
			get;
			set;
		}

		/// <summary>Returns or sets the lamp color.</summary>
		
		public abstract ColorRGB LampColor 
		{ 
			get;
			set;
		}

		/// <summary>Returns or sets the target location.</summary>
		public abstract Point3d TargetLocation
		{
			get;
			set;
		}

		/// <summary>Determines whether this light has a target.</summary>
		public abstract bool HasTarget
		{
			get;
			set;
		}

		/// <summary>
		/// Passes the native pointer and ownership flag unchanged to StandardLightTraits. The class
		/// holds no managed state of its own.
		/// </summary>
		protected internal PointLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

	/// <summary>Used internally. Not for public consumption.</summary>
    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
    internal sealed class ImpPointLightTraits : PointLightTraits 
    {
        public ImpPointLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        public override Point3d Position
        {
            get { return Gi.Get<Point3d>(this, "AcGiPointLightTraits.Position"); }
            set { Gi.Set(this, "AcGiPointLightTraits.Position", value); }
        }

        public override LightAttenuation Attenuation
        {
            get { return Gi.Get<LightAttenuation>(this, "AcGiPointLightTraits.Attenuation"); }
            set { Gi.Set(this, "AcGiPointLightTraits.Attenuation", value); }
        }

        public override double PhysicalIntensity
        {
            get { return Gi.Get<double>(this, "AcGiPointLightTraits.PhysicalIntensity"); }
            set { Gi.Set(this, "AcGiPointLightTraits.PhysicalIntensity", value); }
        }

        /// <summary>
        /// LampColor travels as a ColorRGB with double channels, whereas LightColor below uses the
        /// Colors Color type. The two use separate keys and are not converted into each other here.
        /// </summary>
        public override ColorRGB LampColor
        {
            get { return Gi.Get<ColorRGB>(this, "AcGiPointLightTraits.LampColor"); }
            set { Gi.Set(this, "AcGiPointLightTraits.LampColor", value); }
        }

        /// <summary>
        /// TargetLocation and HasTarget go to separate keys, and neither setter here touches the
        /// other value.
        /// </summary>
        public override Point3d TargetLocation
        {
            get { return Gi.Get<Point3d>(this, "AcGiPointLightTraits.TargetLocation"); }
            set { Gi.Set(this, "AcGiPointLightTraits.TargetLocation", value); }
        }

        public override bool HasTarget
        {
            get { return Gi.Get<bool>(this, "AcGiPointLightTraits.HasTarget"); }
            set { Gi.Set(this, "AcGiPointLightTraits.HasTarget", value); }
        }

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

        /// <summary>
        /// On is stored under the base LightTraits key, the same key used by each light
        /// implementation in this namespace.
        /// </summary>
        public override bool On
        {
            get { return Gi.Get<bool>(this, "AcGiLightTraits.On"); }
            set { Gi.Set(this, "AcGiLightTraits.On", value); }
        }
    };
}
