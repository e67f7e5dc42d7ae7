/*
 * Exposes native point-light traits to managed code. PointLightTraits2 adds a ShadowParameters2
 * property to the inherited point-light members, and the sealed ImpPointLightTraits2 implements
 * each property by passing this instance and a key to Gi.Get or Gi.Set. The key prefix names the
 * native level that declares the member, which is AcGiPointLightTraits2, AcGiPointLightTraits,
 * AcGiStandardLightTraits or AcGiLightTraits, so each accessor pair shares one key.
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
	/// The Managed wrapper class for the ObjectARX class AcGiPointLightTraits2.
	/// </summary>
	[Wrapper("AcGiPointLightTraits2")]
	public abstract partial class PointLightTraits2 : PointLightTraits
	{
	/// <summary>
	/// Reinterprets the inherited native pointer as AcGiPointLightTraits2; nothing here checks that
	/// the object is of that type.
	/// </summary>
	internal unsafe AcGiPointLightTraits2* GetImpObj()
	{
	return (AcGiPointLightTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the ShadowParameters (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract ShadowParameters2 ShadowParameters { get; set; }

		// Mark: Constructor

		/// <summary>
		/// Constructs a new PointLightTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected PointLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// This concrete type lets the runtime wrap native point-light traits pointers, and implements
	/// every property.
	/// </summary>
	internal sealed class ImpPointLightTraits2 : PointLightTraits2
	{
		/// <summary>
		/// Only forwards the pointer and auto-delete flag to the base constructor.
		/// </summary>
		public ImpPointLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Distinct from Shadow below, with a different key and type, so in this class each can be
		/// read and written without touching the other.
		/// </summary>
		public override ShadowParameters2 ShadowParameters
		{
			get { return Gi.Get<ShadowParameters2>(this, "AcGiPointLightTraits2.ShadowParameters"); }
			set { Gi.Set(this, "AcGiPointLightTraits2.ShadowParameters", value); }
		}

		public override Point3d Position
		{
			get { return Gi.Get<Point3d>(this, "AcGiPointLightTraits.Position"); }
			set { Gi.Set(this, "AcGiPointLightTraits.Position", value); }
		}

		/// <summary>
		/// Attenuation is passed as one object; no validation happens before Gi.Set.
		/// </summary>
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

		public override ColorRGB LampColor
		{
			get { return Gi.Get<ColorRGB>(this, "AcGiPointLightTraits.LampColor"); }
			set { Gi.Set(this, "AcGiPointLightTraits.LampColor", value); }
		}

		/// <summary>
		/// TargetLocation and HasTarget are separate keys; setting a target point does not set
		/// HasTarget here.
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

		/// <summary>
		/// These standard-light keys are the same strings the distant and spot light wrappers use.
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
