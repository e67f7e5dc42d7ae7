/*
 * Marked with Flags: HighlightSelf (3) equals HighlightIgnore (1) combined with HighlightOnly (2),
 * and HighlightDefault is 0, with no bits set.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{


    /// <summary>
    /// Wraps the AcGiSubEntityTraits::HighlightFlags enum.
    /// </summary>
    [Wrapper("AcGiSubEntityTraits::HighlightFlags")]
    [Flags()]
    public enum HighlightFlags : int
    {
        HighlightSelf = 3,
        HighlightOnly = 2,
        HighlightIgnore = 1,
        HighlightDefault = 0,
    }
}
