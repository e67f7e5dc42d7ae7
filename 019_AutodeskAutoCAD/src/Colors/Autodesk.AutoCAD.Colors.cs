//-----------------------------------------------------------------------------
//----- Autodesk.AutoCAD.Colors.cs
//-----------------------------------------------------------------------------

namespace Autodesk.AutoCAD.Colors
{
    /// <summary>
    /// Wrapper names the native AcCmTransparency::transparencyMethod type; the values are fixed
    /// ints 0 to 3, with ErrorValue as the last one.
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AcCmTransparency::transparencyMethod")]
    public enum TransparencyMethod : int
    {
        ByLayer = 0,
        ByBlock = 1,
        ByAlpha = 2,
        ErrorValue = 3,
    }
}
