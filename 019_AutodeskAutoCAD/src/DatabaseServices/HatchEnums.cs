/*
 * Hatch pattern, object, gradient, style and edge-type codes; all but the edge types number
 * implicitly from 0.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbHatch::HatchPatternType")]
    public enum HatchPatternType
    {
        UserDefined,
        PreDefined,
        CustomDefined
    }

    [Wrapper("AcDbHatch::HatchObjectType")]
    public enum HatchObjectType
    {
        HatchObject,
        GradientObject
    }

    [Wrapper("AcDbHatch::GradientPatternType")]
    public enum GradientPatternType
    {
        PreDefinedGradient,
        UserDefinedGradient
    }

    [Wrapper("AcDbHatch::AcDbHatch::HatchStyle")]
    public enum HatchStyle
    {
        Normal,
        Outer,
        Ignore
    }

    [Wrapper("AcDbHatch::HatchEdgeType")]
    public enum HatchEdgeType
    {
        /// <summary>
        /// Edge types start at 1 and run explicitly up to Spline 4, so 0 is not a named edge type.
        /// </summary>
        Line = 1,
        CircularArc = 2,
        EllipticalArc = 3,
        Spline = 4
    }
}
