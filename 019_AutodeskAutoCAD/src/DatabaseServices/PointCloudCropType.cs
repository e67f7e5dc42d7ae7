/*
 * Implicit values run from 0 to 3, so Invalid is both 0 and the default.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum PointCloudCropType
    {
        Invalid,
        Rectangular,
        Polygonal,
        Circular
    }
}
