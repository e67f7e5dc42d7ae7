/*
 * Exposes native material traits to managed code. MaterialTraits2 adds nothing beyond the typed
 * native pointer, and the sealed ImpMaterialTraits2 implements every abstract material property.
 * Each getter and setter passes this instance and a key of the form "AcGiMaterialTraits.Member" to
 * Gi.Get or Gi.Set, so both accessors of a property agree on the key. No value is cached in
 * managed fields, and no range or null checks are made before forwarding.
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
	/// The Managed wrapper class for the ObjectARX class AcGiMaterialTraits2.
	/// </summary>
	[Wrapper("AcGiMaterialTraits2")]
	public abstract partial class MaterialTraits2 : MaterialTraits
	{
	/// <summary>
	/// Reinterprets the base pointer as AcGiMaterialTraits2 with no type check.
	/// </summary>
	internal unsafe AcGiMaterialTraits2* GetImpObj()
	{
	return (AcGiMaterialTraits2*)base.GetImpObj();
}

		// Mark: Properties

		// Mark: Constructor

		/// <summary>
		/// Constructs a new MaterialTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected MaterialTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// This concrete type wraps native material traits pointers and implements the ten material
	/// properties.
	/// </summary>
	internal sealed class ImpMaterialTraits2 : MaterialTraits2
	{
		/// <summary>
		/// Only forwards to the base constructor; the wrapper has no state of its own.
		/// </summary>
		public ImpMaterialTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// All 23 properties here use the AcGiMaterialTraits prefix; none is keyed under the
		/// Traits2 name.
		/// </summary>
		public override MaterialColor Ambient
		{
			get { return Gi.Get<MaterialColor>(this, "AcGiMaterialTraits.Ambient"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Ambient", value); }
		}

		/// <summary>
		/// Reflection and Bump share the MaterialMap type but have their own keys.
		/// </summary>
		public override MaterialMap Reflection
		{
			get { return Gi.Get<MaterialMap>(this, "AcGiMaterialTraits.Reflection"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Reflection", value); }
		}

		public override MaterialMap Bump
		{
			get { return Gi.Get<MaterialMap>(this, "AcGiMaterialTraits.Bump"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Bump", value); }
		}

		/// <summary>
		/// Translucence, SelfIllumination and Reflectivity are forwarded as given; no range is
		/// checked here.
		/// </summary>
		public override double Translucence
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.Translucence"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Translucence", value); }
		}

		public override double SelfIllumination
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.SelfIllumination"); }
			set { Gi.Set(this, "AcGiMaterialTraits.SelfIllumination", value); }
		}

		public override double Reflectivity
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.Reflectivity"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Reflectivity", value); }
		}

		public override IlluminationModel IlluminationModel
		{
			get { return Gi.Get<IlluminationModel>(this, "AcGiMaterialTraits.IlluminationModel"); }
			set { Gi.Set(this, "AcGiMaterialTraits.IlluminationModel", value); }
		}

		/// <summary>
		/// The setter passes the whole ChannelFlags value; there is no per-channel setter in this
		/// class.
		/// </summary>
		public override ChannelFlags ChannelFlags
		{
			get { return Gi.Get<ChannelFlags>(this, "AcGiMaterialTraits.ChannelFlags"); }
			set { Gi.Set(this, "AcGiMaterialTraits.ChannelFlags", value); }
		}

		public override Mode Mode
		{
			get { return Gi.Get<Mode>(this, "AcGiMaterialTraits.Mode"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Mode", value); }
		}

		/// <summary>
		/// Diffuse, Specular, Refraction and Opacity each pass a component object under its own
		/// key; this wrapper neither copies nor validates it before forwarding.
		/// </summary>
		public override MaterialDiffuseComponent Diffuse
		{
			get { return Gi.Get<MaterialDiffuseComponent>(this, "AcGiMaterialTraits.Diffuse"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Diffuse", value); }
		}

		public override MaterialSpecularComponent Specular
		{
			get { return Gi.Get<MaterialSpecularComponent>(this, "AcGiMaterialTraits.Specular"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Specular", value); }
		}

		public override MaterialRefractionComponent Refraction
		{
			get { return Gi.Get<MaterialRefractionComponent>(this, "AcGiMaterialTraits.Refraction"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Refraction", value); }
		}

		public override MaterialOpacityComponent Opacity
		{
			get { return Gi.Get<MaterialOpacityComponent>(this, "AcGiMaterialTraits.Opacity"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Opacity", value); }
		}

		/// <summary>
		/// The four scale factors are separate doubles keyed by name; none is derived from another
		/// here.
		/// </summary>
		public override double ColorBleedScale
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.ColorBleedScale"); }
			set { Gi.Set(this, "AcGiMaterialTraits.ColorBleedScale", value); }
		}

		public override double IndirectBumpScale
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.IndirectBumpScale"); }
			set { Gi.Set(this, "AcGiMaterialTraits.IndirectBumpScale", value); }
		}

		public override double ReflectanceScale
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.ReflectanceScale"); }
			set { Gi.Set(this, "AcGiMaterialTraits.ReflectanceScale", value); }
		}

		public override double TransmittanceScale
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.TransmittanceScale"); }
			set { Gi.Set(this, "AcGiMaterialTraits.TransmittanceScale", value); }
		}

		/// <summary>
		/// TwoSided is a plain bool under its own key, forwarded without any link to the other
		/// settings.
		/// </summary>
		public override bool TwoSided
		{
			get { return Gi.Get<bool>(this, "AcGiMaterialTraits.TwoSided"); }
			set { Gi.Set(this, "AcGiMaterialTraits.TwoSided", value); }
		}

		/// <summary>
		/// LuminanceMode and Luminance are stored under separate keys, so setting the mode does not
		/// change the luminance value in this class.
		/// </summary>
		public override LuminanceMode LuminanceMode
		{
			get { return Gi.Get<LuminanceMode>(this, "AcGiMaterialTraits.LuminanceMode"); }
			set { Gi.Set(this, "AcGiMaterialTraits.LuminanceMode", value); }
		}

		public override double Luminance
		{
			get { return Gi.Get<double>(this, "AcGiMaterialTraits.Luminance"); }
			set { Gi.Set(this, "AcGiMaterialTraits.Luminance", value); }
		}

		public override MaterialNormalMapComponent NormalMap
		{
			get { return Gi.Get<MaterialNormalMapComponent>(this, "AcGiMaterialTraits.NormalMap"); }
			set { Gi.Set(this, "AcGiMaterialTraits.NormalMap", value); }
		}

		/// <summary>
		/// The last two are mode enums keyed by the property name, not by their type names.
		/// </summary>
		public override GlobalIlluminationMode GlobalIllumination
		{
			get { return Gi.Get<GlobalIlluminationMode>(this, "AcGiMaterialTraits.GlobalIllumination"); }
			set { Gi.Set(this, "AcGiMaterialTraits.GlobalIllumination", value); }
		}

		public override FinalGatherMode FinalGather
		{
			get { return Gi.Get<FinalGatherMode>(this, "AcGiMaterialTraits.FinalGather"); }
			set { Gi.Set(this, "AcGiMaterialTraits.FinalGather", value); }
		}
	}
}
