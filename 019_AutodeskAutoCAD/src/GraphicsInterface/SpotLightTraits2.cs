using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcGiSpotLightTraits2.
	/// </summary>
	[Wrapper("AcGiSpotLightTraits2")]
	public abstract partial class SpotLightTraits2 : SpotLightTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiSpotLightTraits2 pointer.
	/// </summary>
	internal unsafe AcGiSpotLightTraits2* GetImpObj()
	{
	return (AcGiSpotLightTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the PhysicalIntensity (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double PhysicalIntensity { get; set; }

		/// <summary>
		/// Gets or sets the LampColor (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract ColorRGB LampColor { get; set; }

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
	/// This concrete type wraps native spot-light traits pointers. It declares no members, so all
	/// properties stay abstract.
	/// </summary>
	internal sealed class ImpSpotLightTraits2 : SpotLightTraits2
	{
		public ImpSpotLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
