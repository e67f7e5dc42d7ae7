/*
 * Selects generic, American or international lighting units, numbered 0, 1 and 2.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::LightingUnits")]
    public enum LightingUnits
    {
        LightingUnitsGeneric = 0,
        LightingUnitsAmerican = 1,
        LightingUnitsInternational = 2,
    }
}
