using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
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
    };
}
