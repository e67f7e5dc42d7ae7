using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Internal;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcDbAbstractViewTableRecord::renderMode.
	/// </summary>
	[Wrapper("AcDbAbstractViewTableRecord::renderMode")]
	public enum ViewTableRecordRenderMode: int
	{
		/// <summary>
		/// Each member here is one lower than its RenderMode counterpart, except Optimized2D, which
		/// is 0 in both. For example, Wireframe is 1 here and 2 in RenderMode.
		/// </summary>
		GouraudShadedWithWireframe = 6,
		FlatShadedWithWireframe = 5,
		GouraudShaded = 4,
		FlatShaded = 3,
		HiddenLine = 2,
		/// <summary>
		/// Do not convert between this enum and RenderMode with a plain numeric cast. The offsets
		/// differ, so the cast would pick the wrong mode.
		/// </summary>
		Wireframe = 1,
		/// <summary>
		/// Corresponds to RenderMode.Optimized2D.
		/// </summary>
		Optimized2D = 0,
	}
}
