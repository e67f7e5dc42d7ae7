/*
 * Hatch loop kinds as single bits from 1 to 256; Default, zero, sets no bit.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbHatch::HatchLoopType")]
	public enum HatchLoopType
	{
		Duplicate = 256,
		Polyline = 2,
		Default = 0,
		TextIsland = 128,
		SelfIntersecting = 64,
		NotClosed = 32,
		Outermost = 16,
		Textbox = 8,
		Derived = 4,
		External = 1
	}
}
