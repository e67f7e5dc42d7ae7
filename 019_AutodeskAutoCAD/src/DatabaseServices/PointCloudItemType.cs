/*
 * Implicit values 0 to 7 follow declaration order, so reordering the lines renumbers the members.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	public enum PointCloudItemType
	{
		LegacyPointCloud,
		PointCloudProject,
		IndividualScan,
		Scan,
		Region,
		ScanRootGroup,
		RegionRootGroup,
		UnassignedPoint
	}
}
