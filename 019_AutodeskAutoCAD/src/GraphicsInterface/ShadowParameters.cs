/*
 * Wraps a native shadow-settings object. Create is the internal factory that builds the wrapper
 * from a raw pointer, and GetImpObj retypes the stored pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The shadow settings of a light.</summary>
    [Wrapper("AcGiShadowParameters")]
    public class ShadowParameters : RXObject
    {
        internal protected ShadowParameters(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Builds a plain ShadowParameters for any pointer, with no check of the native kind.
        /// autoDelete passes through unchanged.
        /// </summary>
        internal static ShadowParameters Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new ShadowParameters(unmanagedPointer, autoDelete);
        }

        internal new unsafe AcGiShadowParameters* GetImpObj()
        {
            return (AcGiShadowParameters*)base.GetImpObj();
        }
    }
}
