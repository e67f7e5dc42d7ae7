using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using NativeCore;
namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines spot light traits.</summary>

	[Wrapper("AcGiSpotLightTraits")]
	public abstract class SpotLightTraits : StandardLightTraits
	{
		/// <summary>Returns or sets the position of the spot light.</summary>
		public abstract Point3d Position
		{ 
			get;
			set;
		}

		/// <summary>Returns or sets the target location of the spot light.</summary>
		
		public abstract Point3d TargetLocation 
		{ 
			get;
			set;
		}

		/// <summary>Sets the hotspot and the falloff of the falloff point of a spotlight to the specified parameters.</summary>
		
		public abstract bool SetHotspotAndFalloff( double hotspot, double falloff );

		/// <summary>Returns the hotspot angle for the light.</summary>
		
		public abstract double Hotspot
		{
			// Read-only; change it through SetHotspotAndFalloff.
			get;
		}

		/// <summary> Returns the falloff angle for the light.</summary>		
		public abstract double Falloff
		{
			// Read-only as well, for the same reason as Hotspot.
			get;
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

		protected internal SpotLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
	/// <summary>Used internally. Not for public consumption.</summary>
    internal sealed class ImpSpotLightTraits : SpotLightTraits 
    {
        /// <summary>
        /// The concrete wrapper for a native spot-light object.
        /// </summary>
        public ImpSpotLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        public override bool SetHotspotAndFalloff(double hotspot, double falloff)
        {
            return Gi.SetHotspotAndFalloff(this, hotspot, falloff);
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
