/*
 * Lists object snap marker symbols mapped to the native symbol library enum. The snap kinds fill
 * 34 through 46 without gaps, and None is -2, so casting any other integer gives an unnamed value.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wraps the AcSymbolLibrary::Type enum.
    /// </summary>
    [Wrapper("AcSymbolLibrary::Type")]
    public enum ObjectSnapSymbol : int
    {
        Parallel = 46,
        Node = 37,
        Endpoint = 34,
        Symmetry = 45,
        ApparentIntersection = 44,
        Nearest = 43,
        Tangent = 42,
        Perpendicular = 41,
        Insertion = 40,
        Intersection = 39,
        Quadrant = 38,
        Center = 36,
        Midpoint = 35,
        None = -2,
    }
}
