/*
 * Raster image frame settings and clip boundary kinds.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbRasterVariables::FrameSettings")]
    public enum FrameSetting : int
    {
        /// <summary>
        /// ImageFrameInvalid is -1, outside the 0 to 3 range of the other settings.
        /// </summary>
        ImageFrameInvalid = -1,
        ImageFrameOff = 0,
        ImageFrameAbove,
        ImageFrameBelow,
        ImageFrameOnNoPlot
    }

    [Wrapper("AcDbRasterImage::ClipBoundaryType")]
    public enum ClipBoundaryType
    {
        Invalid = 0,
        Rectangle,
        Poly
    }
}
