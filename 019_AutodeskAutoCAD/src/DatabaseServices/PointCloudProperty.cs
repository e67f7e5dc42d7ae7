/*
 * Color is 1 and later members count up to Normal = 4, after which TerrestrialClassification jumps
 * to 7.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	public enum PointCloudProperty
	{
		Color = 1,
		Intensity,
		Classification,
		Normal,
		TerrestrialClassification = 7
	}
}
