using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The order in which a renderer works through the image tiles.</summary>
    [Wrapper("AcGiMrTileOrder")]
    public enum TileOrder : int
    {
        Hilbert = 0,
        Spiral = 1,
        LeftToRight = 2,
        RightToLeft = 3,
        TopToBottom = 4,
        BottomToTop = 5,
    }
}
