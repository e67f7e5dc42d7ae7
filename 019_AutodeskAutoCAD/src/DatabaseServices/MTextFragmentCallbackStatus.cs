/*
 * Terminate is 0, so default(MTextFragmentCallbackStatus) equals Terminate rather than Continue.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum MTextFragmentCallbackStatus
    {
        Terminate = 0,
        Continue = 1
    }
}
