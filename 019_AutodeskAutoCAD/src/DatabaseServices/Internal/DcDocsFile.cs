/*
 * Declares an empty public class with no members or state.
 */
namespace Autodesk.AutoCAD.DatabaseServices.Internal
{
	public class DcDocsFile
	{
	}
}
