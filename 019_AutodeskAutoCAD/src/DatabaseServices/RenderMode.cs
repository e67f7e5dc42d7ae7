using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Internal;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcGsView::RenderMode.
	/// </summary>
	[Wrapper("AcGsView::RenderMode")]
	public enum RenderMode: int
	{
		/// <summary>
		/// These values must match the native AcGsView::RenderMode codes. The value 1 is not
		/// defined.
		/// </summary>
		GouraudShadedWithWireframe = 7,
		FlatShadedWithWireframe = 6,
		GouraudShaded = 5,
		FlatShaded = 4,
		HiddenLine = 3,
		Wireframe = 2,
		Optimized2D = 0,
	}
}
