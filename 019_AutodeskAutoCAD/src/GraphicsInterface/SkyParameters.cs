using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The sky of a sun light or a sky background: illumination, haze, horizon and sun disk.</summary>
    [Wrapper("AcGiSkyParameters")]
    public class SkyParameters : RXObject
    {
        internal protected SkyParameters(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiSkyParameters* GetImpObj()
        {
            return (AcGiSkyParameters*)base.GetImpObj();
        }
    }
}
