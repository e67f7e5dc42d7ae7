using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines point light traits.</summary>

	[Wrapper("AcGiPointLightTraits")]
	public abstract class PointLightTraits : StandardLightTraits
	{
		/// <summary>Returns or sets the position of this point.</summary>
		
		public abstract Point3d Position
		{ 
			// Unlike a distant light, a point light has a position instead of a direction.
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
			// Separate from the inherited Intensity; both are plain doubles with no shown range.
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
			// Nothing here ties TargetLocation to HasTarget, so a target point can be stored while
			// HasTarget is false.
			get;
			set;
		}

		/// <summary>Determines whether this light has a target.</summary>
		public abstract bool HasTarget
		{
			get;
			set;
		}

		protected internal PointLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

	/// <summary>Used internally. Not for public consumption.</summary>
    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
    internal sealed class ImpPointLightTraits : PointLightTraits 
    {
        /// <summary>
        /// Sealed concrete wrapper; WebLightTraits derives from PointLightTraits and not from this
        /// class.
        /// </summary>
        public ImpPointLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
    };
}
