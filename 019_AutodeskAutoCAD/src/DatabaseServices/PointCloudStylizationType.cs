/*
 * Six stylization modes are numbered 1 to 6; 0 names none of them, so a default value matches no
 * member.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum PointCloudStylizationType
    {
        TrueColor = 1,
        SingleColor = 2,
        NormalRamp = 3,
        HeightRamp = 4,
        IntensityRamp = 5,
        ClassificationRamp = 6
    }
}
