/*
 * Chooses how out-of-range points are shown; implicit values run 0 to 2, and UseMinMaxColors is
 * the default.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum PointCloudDispOptionOutOfRange
    {
        UseMinMaxColors,
        UseRGBScanColors,
        HidePoints
    }
}
