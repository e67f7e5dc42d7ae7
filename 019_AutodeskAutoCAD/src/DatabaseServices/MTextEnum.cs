/*
 * Callback type taking an MText fragment and a caller-chosen object, returning int.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	public delegate int MTextEnum(MTextFragment fragment, object param);
}
