/*
 * Object snap modes as sequential codes, not bits; no member has value 6.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AcDb::OsnapMode")]
	public enum ObjectSnapMode
	{
		ModeNear = 10,
		ModeTangent = 9,
		ModePerpendicular = 8,
		ModeIns = 7,
		ModeQuad = 5,
		ModeNode = 4,
		ModeCenter = 3,
		ModeMid = 2,
		ModeEnd = 1
	}
}
