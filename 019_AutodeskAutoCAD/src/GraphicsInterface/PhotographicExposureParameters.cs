/*
 * Wraps a native photographic-exposure tone object. Construction and the stored pointer both go
 * through ToneOperatorParameters.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>Tone operator parameters given as a photographic exposure.</summary>
    [Wrapper("AcGiPhotographicExposureParameters")]
    public class PhotographicExposureParameters : ToneOperatorParameters
    {
        internal protected PhotographicExposureParameters(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hides the base GetImpObj with new, so callers holding this type get the more specific
        /// native pointer type.
        /// </summary>
        internal new unsafe AcGiPhotographicExposureParameters* GetImpObj()
        {
            return (AcGiPhotographicExposureParameters*)base.GetImpObj();
        }
    }
}
