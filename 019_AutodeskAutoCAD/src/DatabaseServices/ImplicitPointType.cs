/*
 * Lists five implicit point kinds, numbered 0 to 4, and tags them with a Wrapper attribute naming
 * AcDb::ImplicitPointType.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::ImplicitPointType")]
    public enum ImplicitPointType
    {
        StartImplicit = 0,
        EndImplicit = 1,
        MidImplicit = 2,
        CenterImplicit = 3,
        DefineImplicit = 4,
    }
}
