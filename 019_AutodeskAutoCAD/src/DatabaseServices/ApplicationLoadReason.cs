/*
 * Load reasons as distinct power-of-two bits that can combine into one mask.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	public enum ApplicationLoadReason
	{
		TransparentlyLoadable = 32,
		LoadDisabled = 16,
		OnLoadRequest = 8,
		OnCommandInvocation = 4,
		OnAutoCADStartup = 2,
		OnProxyDetection = 1
	}
}
