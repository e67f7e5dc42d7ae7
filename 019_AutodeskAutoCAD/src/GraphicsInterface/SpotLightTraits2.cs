/*
 * Exposes native spot-light traits to managed code. SpotLightTraits2 adds a ShadowParameters2
 * property, and the sealed ImpSpotLightTraits2 implements each member by passing this instance and
 * a prefixed key to Gi.Get or Gi.Set. Hotspot and Falloff have no setter in this class; the pair
 * is changed through SetHotspotAndFalloff, which hands both values to Gi in one call and returns
 * its result.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcGiSpotLightTraits2.
	/// </summary>
	[Wrapper("AcGiSpotLightTraits2")]
	public abstract partial class SpotLightTraits2 : SpotLightTraits
	{
	/// <summary>
	/// Reinterprets the base native pointer as AcGiSpotLightTraits2 without a type check.
	/// </summary>
	internal unsafe AcGiSpotLightTraits2* GetImpObj()
	{
	return (AcGiSpotLightTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the ShadowParameters (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract ShadowParameters2 ShadowParameters { get; set; }

		// Mark: Constructor

		/// <summary>
		/// Constructs a new SpotLightTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected SpotLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// This concrete type wraps native spot-light traits pointers and implements all their
	/// properties.
	/// </summary>
	internal sealed class ImpSpotLightTraits2 : SpotLightTraits2
	{
		/// <summary>
		/// Passes the pointer and auto-delete flag straight to the base constructor.
		/// </summary>
		public ImpSpotLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Both angles go to Gi.SetHotspotAndFalloff in one call rather than as two separate sets,
		/// and the bool it returns is passed back unchanged; this method adds no checks on either
		/// value.
		/// </summary>
		public override bool SetHotspotAndFalloff(double hotspot, double falloff)
		{
			return Gi.SetHotspotAndFalloff(this, hotspot, falloff);
		}

		/// <summary>
		/// Keyed under AcGiSpotLightTraits2 and separate from the standard-light Shadow property
		/// further down.
		/// </summary>
		public override ShadowParameters2 ShadowParameters
		{
			get { return Gi.Get<ShadowParameters2>(this, "AcGiSpotLightTraits2.ShadowParameters"); }
			set { Gi.Set(this, "AcGiSpotLightTraits2.ShadowParameters", value); }
		}

		public override Point3d Position
		{
			get { return Gi.Get<Point3d>(this, "AcGiSpotLightTraits.Position"); }
			set { Gi.Set(this, "AcGiSpotLightTraits.Position", value); }
		}

		public override Point3d TargetLocation
		{
			get { return Gi.Get<Point3d>(this, "AcGiSpotLightTraits.TargetLocation"); }
			set { Gi.Set(this, "AcGiSpotLightTraits.TargetLocation", value); }
		}

		/// <summary>
		/// Getter only: it reads the Hotspot key, and this class offers no setter for it.
		/// </summary>
		public override double Hotspot
		{
			get { return Gi.Get<double>(this, "AcGiSpotLightTraits.Hotspot"); }
		}

		public override double Falloff
		{
			get { return Gi.Get<double>(this, "AcGiSpotLightTraits.Falloff"); }
		}

		public override LightAttenuation Attenuation
		{
			get { return Gi.Get<LightAttenuation>(this, "AcGiSpotLightTraits.Attenuation"); }
			set { Gi.Set(this, "AcGiSpotLightTraits.Attenuation", value); }
		}

		public override double PhysicalIntensity
		{
			get { return Gi.Get<double>(this, "AcGiSpotLightTraits.PhysicalIntensity"); }
			set { Gi.Set(this, "AcGiSpotLightTraits.PhysicalIntensity", value); }
		}

		public override ColorRGB LampColor
		{
			get { return Gi.Get<ColorRGB>(this, "AcGiSpotLightTraits.LampColor"); }
			set { Gi.Set(this, "AcGiSpotLightTraits.LampColor", value); }
		}

		/// <summary>
		/// Same standard-light and light-level keys as the point and distant light wrappers.
		/// </summary>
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
	}
}
