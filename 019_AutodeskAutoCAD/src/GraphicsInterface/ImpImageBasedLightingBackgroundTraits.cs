using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Internal concrete wrapper built from a native pointer; the autoDelete flag decides ownership
    /// of the native object.
    /// </summary>
    internal sealed class ImpImageBasedLightingBackgroundTraits : ImageBasedLightingBackgroundTraits
    {
        public ImpImageBasedLightingBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) { }
        public sealed override string Name { set { } }
        public sealed override int Scale { set { } }
        public sealed override int Rotation { set { } }
        public sealed override bool DisplaySceneImage { set { } }
    }
}
