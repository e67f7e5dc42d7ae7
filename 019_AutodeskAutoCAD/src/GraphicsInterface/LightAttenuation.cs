using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>How the intensity of a point or spot light falls off with distance.</summary>
    [Wrapper("AcGiLightAttenuation")]
    public class LightAttenuation : RXObject
    {
        internal protected LightAttenuation(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiLightAttenuation* GetImpObj()
        {
            return (AcGiLightAttenuation*)base.GetImpObj();
        }
    }
}
