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
	/// The Managed wrapper class for the ObjectARX class AcGiPointLightTraits2.
	/// </summary>
	[Wrapper("AcGiPointLightTraits2")]
	public abstract partial class PointLightTraits2 : PointLightTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiPointLightTraits2 pointer.
	/// </summary>
	internal unsafe AcGiPointLightTraits2* GetImpObj()
	{
	return (AcGiPointLightTraits2*)base.GetImpObj();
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
		/// Gets or sets the TargetLocation (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract Point3d TargetLocation { get; set; }

		/// <summary>
		/// Gets or sets the HasTarget (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract bool HasTarget { get; set; }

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
	/// This concrete type lets the runtime wrap native point-light traits pointers. It adds no
	/// members, so every property stays abstract here.
	/// </summary>
	internal sealed class ImpPointLightTraits2 : PointLightTraits2
	{
		public ImpPointLightTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
