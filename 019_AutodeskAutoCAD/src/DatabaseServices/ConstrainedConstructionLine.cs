/*
 * Three managed wrappers over native constrained construction lines, all sharing the pointer and
 * ownership handling of ConstrainedLine. Each GetImpObj hides the inherited one and casts the base
 * result to its own native type, so the casts chain down through ConstrainedLine. The constructors
 * hand the pointer and autoDelete flag straight to the base and are protected internal, so only
 * this assembly or subclasses create these wrappers.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcConstrainedConstructionLine")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedConstructionLine>))]
public class ConstrainedConstructionLine : ConstrainedLine
{
	/// <summary>
	/// The cast is unchecked, so it relies on the wrapped native object really being a construction
	/// line.
	/// </summary>
	internal unsafe new AcConstrainedConstructionLine* GetImpObj()
	{
		return (AcConstrainedConstructionLine*)base.GetImpObj();
	}

	/// <summary>
	/// autoDelete decides whether the wrapper owns the native object; it is only forwarded here.
	/// </summary>
	protected internal ConstrainedConstructionLine(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
[Wrapper("AcConstrained2PointsConstructionLine")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Constrained2PointsConstructionLine>))]
public class Constrained2PointsConstructionLine : ConstrainedConstructionLine
{
	/// <summary>
	/// Returns the same address as ConstrainedConstructionLine.GetImpObj, typed as the two-point
	/// variant.
	/// </summary>
	internal new unsafe AcConstrained2PointsConstructionLine* GetImpObj()
	{
		return (AcConstrained2PointsConstructionLine*)base.GetImpObj();
	}

	protected internal Constrained2PointsConstructionLine(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedDatumLine>))]
[Wrapper("AcConstrainedDatumLine")]
public class ConstrainedDatumLine : ConstrainedConstructionLine
{
	/// <summary>
	/// Returns the same address as ConstrainedConstructionLine.GetImpObj, typed as the datum-line
	/// variant.
	/// </summary>
	internal unsafe new AcConstrainedDatumLine* GetImpObj()
	{
		return (AcConstrainedDatumLine*)base.GetImpObj();
	}

	protected internal ConstrainedDatumLine(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
