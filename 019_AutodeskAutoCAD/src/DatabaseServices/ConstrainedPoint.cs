/*
 * Wrappers for the native constrained point, curve and line types: ConstrainedPoint and
 * ConstrainedCurve derive from ConstrainedGeometry, and ConstrainedLine derives from
 * ConstrainedCurve. The construction-line classes build on ConstrainedLine. Every GetImpObj
 * recasts the pointer the base returns, and every constructor only forwards the pointer and
 * ownership flag.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedPoint>))]
[Wrapper("AcConstrainedPoint")]
public class ConstrainedPoint : ConstrainedGeometry
{
	/// <summary>
	/// An unchecked cast, so it is correct only when the native object is a point.
	/// </summary>
	internal unsafe new AcConstrainedPoint* GetImpObj()
	{
		return (AcConstrainedPoint*)base.GetImpObj();
	}

	protected internal ConstrainedPoint(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedCurve>))]
[Wrapper("AcConstrainedCurve")]
public class ConstrainedCurve : ConstrainedGeometry
{
	internal unsafe new AcConstrainedCurve* GetImpObj()
	{
		return (AcConstrainedCurve*)base.GetImpObj();
	}

	protected internal ConstrainedCurve(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedLine>))]
[Wrapper("AcConstrainedLine")]
public class ConstrainedLine : ConstrainedCurve
{
	/// <summary>
	/// Goes through ConstrainedCurve.GetImpObj, which itself goes through ConstrainedGeometry.
	/// </summary>
	internal unsafe new AcConstrainedLine* GetImpObj()
	{
		return (AcConstrainedLine*)base.GetImpObj();
	}

	protected internal ConstrainedLine(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
