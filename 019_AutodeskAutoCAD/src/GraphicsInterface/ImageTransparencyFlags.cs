/*
 * Flags enum: UseImageAndContextTransparency (3) is UseImageTransparency (1) or-ed with
 * UseContextTransparency (2), and Opaque is 0.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{


    /// <summary>
    /// Wraps the AcGiImageFill::ImageTransparency enum.
    /// </summary>
    [Wrapper("AcGiImageFill::ImageTransparency")]
    [Flags()]
    public enum ImageTransparencyFlags : int
    {
        UseImageAndContextTransparency = 3,
        UseContextTransparency = 2,
        UseImageTransparency = 1,
        Opaque = 0,
    }
}
