/*
 * Selects how light intensity is specified: peak intensity (0), flux (1) or illuminance (2).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbLight::PhysicalIntensityMethod")]
    public enum PhysicalIntensityMethod
    {
        PeakIntensity = 0,
        Flux = 1,
        Illuminance = 2,
    }
}
