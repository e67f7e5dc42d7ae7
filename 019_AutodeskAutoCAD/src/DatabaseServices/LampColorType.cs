/*
 * Chooses between a Kelvin value (0) and a preset (1) as the way a lamp colour is given.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbLight::LampColorType")]
    public enum LampColorType
    {
        Kelvin = 0,
        Preset = 1,
    }
}
