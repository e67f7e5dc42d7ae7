/*
 * Four scale estimation methods are numbered 1 to 4; 0 matches no member, so a default value is
 * unnamed.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbGeoData::ScaleEstimationMethod")]
    public enum ScaleEstimationMethod
    {
        ScaleEstMethodUnity = 1,
        ScaleEstMethodUserDefined = 2,
        ScaleEstMethodReferencePoint = 3,
        ScaleEstMethodPrismoidal = 4,
    }
}
