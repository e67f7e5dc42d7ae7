/*
 * Exposes the settings of a directional light as an abstract contract plus a sealed implementation
 * that forwards each property to Gi.Get or Gi.Set with a text key naming the native class and
 * member. The abstract class adds direction, sunlight, physical intensity, lamp color and sky
 * parameters on top of the standard-light members. The implementation also overrides the inherited
 * Intensity, LightColor, Shadow and On members, using the key of the level where each member is
 * declared. No fields are kept on the managed side, so each read issues a fresh Gi.Get call.
 */
using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
	
namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines distant light traits.</summary>

	[Wrapper("AcGiDistantLightTraits")]
	public abstract class DistantLightTraits : StandardLightTraits 
	{
		/// <summary>Returns or sets the direction this light is pointing.</summary>
		public abstract Vector3d LightDirection
		{ 
			get;
			set;
		}

		/// <summary>Determines whether this light is sunlight.</summary>
		public abstract bool IsSunlight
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

		/// <summary>Returns or sets the sky parameters.</summary>
		public abstract SkyParameters SkyParameters
		{
			get;
			set;
		}

		/// <summary>
		/// Only passes the native pointer and ownership flag up the chain. Protected internal
		/// access limits creation to derived classes and this assembly.
		/// </summary>
		protected internal DistantLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
	/// <summary>Used internally. Not for public consumption.</summary>
    internal sealed class ImpDistantLightTraits : DistantLightTraits 
    {
        public ImpDistantLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        public override Vector3d LightDirection
        {
            // The key is plain text, so the compiler cannot check it; every member below follows
            // the same pattern.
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

        public override double Intensity
        {
            // Inherited members use the key of the declaring level, so Intensity goes through
            // AcGiStandardLightTraits.Intensity here, just as in the point, spot and web
            // implementations.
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
