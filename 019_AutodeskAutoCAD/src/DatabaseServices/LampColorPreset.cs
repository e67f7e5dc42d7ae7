/*
 * Lists fifteen lamp colour presets numbered 0 to 14, tagged with a Wrapper attribute naming
 * AcDbLight::LampColorPreset.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbLight::LampColorPreset")]
    public enum LampColorPreset
    {
        D65White = 0,
        Fluorescent = 1,
        CoolWhite = 2,
        WhiteFluorescent = 3,
        DaylightFluorescent = 4,
        Incandescent = 5,
        Xenon = 6,
        Halogen = 7,
        Quartz = 8,
        MetalHalide = 9,
        Mercury = 10,
        PhosphorMercury = 11,
        HighPressureSodium = 12,
        LowPressureSodium = 13,
        /// <summary>
        /// Custom is 14, the last value; each number is explicit, so reordering the lines keeps
        /// every value intact.
        /// </summary>
        Custom = 14,
    }
}
