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
	/// The Managed wrapper class for the ObjectARX class AcGiMentalRayRenderSettingsTraits2.
	/// </summary>
	[Wrapper("AcGiMentalRayRenderSettingsTraits2")]
	public abstract partial class MentalRayRenderSettingsTraits2 : MentalRayRenderSettingsTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiMentalRayRenderSettingsTraits2
	/// pointer.
	/// </summary>
	internal unsafe AcGiMentalRayRenderSettingsTraits2* GetImpObj()
	{
	return (AcGiMentalRayRenderSettingsTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the ExposureType (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract ExposureType ExposureType { get; set; }

		/// <summary>
		/// Gets or sets the FinalGatheringMode (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract FinalGatheringMode FinalGatheringMode { get; set; }

		/// <summary>
		/// Gets or sets the ShadowSamplingMultiplier (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double ShadowSamplingMultiplier { get; set; }

		// Mark: Constructor

		/// <summary>
		/// Constructs a new MentalRayRenderSettingsTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected MentalRayRenderSettingsTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// Unlike the other Imp classes, this one is not sealed, so other internal types may derive
	/// from it.
	/// </summary>
	internal class ImpMentalRayRenderSettingsTraits2 : MentalRayRenderSettingsTraits2
	{
		public ImpMentalRayRenderSettingsTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
