using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>How rendered luminance is mapped to display colours: brightness, contrast, mid tones, daylight.</summary>
    [Wrapper("AcGiToneOperatorParameters")]
    public class ToneOperatorParameters : RXObject
    {
        internal protected ToneOperatorParameters(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiToneOperatorParameters* GetImpObj()
        {
            return (AcGiToneOperatorParameters*)base.GetImpObj();
        }
    }
}
