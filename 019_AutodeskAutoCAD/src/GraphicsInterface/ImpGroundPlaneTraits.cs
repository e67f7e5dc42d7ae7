using Autodesk.AutoCAD.Runtime;
using System;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Internal concrete ground plane traits over a native pointer; the overrides are sealed.
    /// </summary>
    internal sealed class ImpGroundPlaneTraits : GroundPlaneTraits
    {
        public ImpGroundPlaneTraits(IntPtr unmanagedPointer, bool autoDelete) { }
        public sealed override bool Reflection { set { } }
        public sealed override int ReflectionTransparency { set { } }
        public sealed override int ReflectionBlur { set { } }
        public sealed override int ReflectionFallOff { set { } }
        public sealed override Color ReflectionColor { set { } }
        public sealed override double ReflectionLocation { set { } }
    }
}
