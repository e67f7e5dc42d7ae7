/*
 * Exposes native distant-light traits to managed code. DistantLightTraits2 adds a
 * ShadowParameters2 property to the inherited distant-light members, and the sealed
 * ImpDistantLightTraits2 implements every property. Each accessor passes this instance and a
 * string key of the form "NativeClass.Member" to Gi.Get or Gi.Set. The class part of the key names
 * the native level that declares the member, so the getter and setter of one property share one
 * key. No value is held in managed fields.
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
	/// The Managed wrapper class for the ObjectARX class AcGiDistantLightTraits2.
	/// </summary>
	[Wrapper("AcGiDistantLightTraits2")]
	public abstract partial class DistantLightTraits2 : DistantLightTraits
	{
	/// <summary>
	/// Reinterprets the base class's native pointer as the Traits2 type; no type check happens
	/// here, so it relies on the wrapped object really being that native class.
	/// </summary>
	internal unsafe AcGiDistantLightTraits2* GetImpObj()
	{
	return (AcGiDistantLightTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the ShadowParameters (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract ShadowParameters2 ShadowParameters { get; set; }

		// Mark: Constructor

		/// <summary>
		/// Constructs a new DistantLightTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected DistantLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// This concrete type wraps native distant-light traits pointers and implements all their
	/// properties.
	/// </summary>
	internal sealed class ImpDistantLightTraits2 : DistantLightTraits2
	{
		/// <summary>
		/// Passes the pointer and auto-delete flag straight to the base constructor; nothing else
		/// is initialised.
		/// </summary>
		public ImpDistantLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Keyed under AcGiDistantLightTraits2 and separate from Shadow below, which is keyed under
		/// AcGiStandardLightTraits and typed as the older ShadowParameters.
		/// </summary>
		public override ShadowParameters2 ShadowParameters
		{
			get { return Gi.Get<ShadowParameters2>(this, "AcGiDistantLightTraits2.ShadowParameters"); }
			set { Gi.Set(this, "AcGiDistantLightTraits2.ShadowParameters", value); }
		}

		/// <summary>
		/// The next four members use the AcGiDistantLightTraits prefix, the level they are declared
		/// at.
		/// </summary>
		public override Vector3d LightDirection
		{
			get { return Gi.Get<Vector3d>(this, "AcGiDistantLightTraits.LightDirection"); }
			set { Gi.Set(this, "AcGiDistantLightTraits.LightDirection", value); }
		}

		public override bool IsSunlight
		{
			get { return Gi.Get<bool>(this, "AcGiDistantLightTraits.IsSunlight"); }
			set { Gi.Set(this, "AcGiDistantLightTraits.IsSunlight", value); }
		}

		public override double PhysicalIntensity
		{
			get { return Gi.Get<double>(this, "AcGiDistantLightTraits.PhysicalIntensity"); }
			set { Gi.Set(this, "AcGiDistantLightTraits.PhysicalIntensity", value); }
		}

		public override ColorRGB LampColor
		{
			get { return Gi.Get<ColorRGB>(this, "AcGiDistantLightTraits.LampColor"); }
			set { Gi.Set(this, "AcGiDistantLightTraits.LampColor", value); }
		}

		public override SkyParameters SkyParameters
		{
			get { return Gi.Get<SkyParameters>(this, "AcGiDistantLightTraits.SkyParameters"); }
			set { Gi.Set(this, "AcGiDistantLightTraits.SkyParameters", value); }
		}

		/// <summary>
		/// Intensity, LightColor and Shadow use the standard-light prefix, the same key strings the
		/// point and spot light wrappers pass.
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

		/// <summary>
		/// On is the only member keyed at the AcGiLightTraits level.
		/// </summary>
		public override bool On
		{
			get { return Gi.Get<bool>(this, "AcGiLightTraits.On"); }
			set { Gi.Set(this, "AcGiLightTraits.On", value); }
		}
	}
}
