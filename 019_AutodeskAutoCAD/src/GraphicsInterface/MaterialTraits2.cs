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
	/// The Managed wrapper class for the ObjectARX class AcGiMaterialTraits2.
	/// </summary>
	[Wrapper("AcGiMaterialTraits2")]
	public abstract partial class MaterialTraits2 : MaterialTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiMaterialTraits2 pointer.
	/// </summary>
	internal unsafe AcGiMaterialTraits2* GetImpObj()
	{
	return (AcGiMaterialTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the ColorBleedScale (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double ColorBleedScale { get; set; }

		/// <summary>
		/// Gets or sets the IndirectBumpScale (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double IndirectBumpScale { get; set; }

		/// <summary>
		/// Gets or sets the ReflectanceScale (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double ReflectanceScale { get; set; }

		/// <summary>
		/// Gets or sets the TransmittanceScale (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double TransmittanceScale { get; set; }

		/// <summary>
		/// Gets or sets the TwoSided (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract bool TwoSided { get; set; }

		/// <summary>
		/// Gets or sets the LuminanceMode (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract LuminanceMode LuminanceMode { get; set; }

		/// <summary>
		/// Gets or sets the Luminance (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract double Luminance { get; set; }

		/// <summary>
		/// Gets or sets the NormalMap (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract MaterialNormalMapComponent NormalMap { get; set; }

		/// <summary>
		/// Gets or sets the GlobalIllumination (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract GlobalIlluminationMode GlobalIllumination { get; set; }

		/// <summary>
		/// Gets or sets the FinalGather (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract FinalGatherMode FinalGather { get; set; }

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
	/// This concrete type wraps native material traits pointers. It adds no members, so the ten
	/// material properties stay abstract.
	/// </summary>
	internal sealed class ImpMaterialTraits2 : MaterialTraits2
	{
		public ImpMaterialTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
