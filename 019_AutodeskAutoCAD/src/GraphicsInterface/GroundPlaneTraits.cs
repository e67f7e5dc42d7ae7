/*
 * Abstract NonEntityTraits declaring read-write ground plane reflection settings.
 * ImpGroundPlaneTraits implements each one through string-keyed Gi.Get and Gi.Set calls.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiGroundPlaneTraits")]
    public abstract class GroundPlaneTraits : NonEntityTraits
    {
        protected internal GroundPlaneTraits(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public abstract bool Reflection { get; set; }
        public abstract int ReflectionTransparency { get; set; }
        public abstract int ReflectionBlur { get; set; }
        public abstract int ReflectionFallOff { get; set; }
        public abstract Color ReflectionColor { get; set; }
        public abstract double ReflectionLocation { get; set; }
    }
}
