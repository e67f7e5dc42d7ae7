/*
 * None is -1, Some is 0 and All is 1, so default(PointCloudPropertyState) is Some.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	public enum PointCloudPropertyState : int
	{
		None = -1,
		Some = 0,
		All = 1
	}
}
