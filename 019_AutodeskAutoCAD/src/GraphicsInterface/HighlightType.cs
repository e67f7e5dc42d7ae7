/*
 * Marked with Flags, but HighlightAll is 0, so HasFlag(HighlightAll) returns true for every value;
 * test it with equality instead.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{


    /// <summary>
    /// Wraps the AcGiSubEntityTraits::HighlightType enum.
    /// </summary>
    [Wrapper("AcGiSubEntityTraits::HighlightType")]
    [Flags()]
    public enum HighlightType : int
    {
        HighlightSelection = 2,
        HighlightRollover = 1,
        HighlightAll = 0,
    }
}
