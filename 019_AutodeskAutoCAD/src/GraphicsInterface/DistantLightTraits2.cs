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
	/// The Managed wrapper class for the ObjectARX class AcGiDistantLightTraits2.
	/// </summary>
	[Wrapper("AcGiDistantLightTraits2")]
	public abstract partial class DistantLightTraits2 : DistantLightTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiDistantLightTraits2 pointer.
	/// </summary>
	internal unsafe AcGiDistantLightTraits2* GetImpObj()
	{
	return (AcGiDistantLightTraits2*)base.GetImpObj();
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

		/// <summary>
		/// Gets or sets the SkyParameters (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract SkyParameters SkyParameters { get; set; }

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
	/// This concrete type wraps native distant-light traits pointers. It adds no members, so all
	/// properties stay abstract.
	/// </summary>
	internal sealed class ImpDistantLightTraits2 : DistantLightTraits2
	{
		public ImpDistantLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
