/*
 * Holds a single member with an explicit number; there is no zero member, so a default value
 * matches none.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SecurityAlgorithm
	{
		RC4 = 26625
	}
}
