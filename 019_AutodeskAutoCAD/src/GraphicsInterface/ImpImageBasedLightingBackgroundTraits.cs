/*
 * Sealed ImageBasedLightingBackgroundTraits in which each property passes through Gi. Reads use
 * Gi.Get<T> and writes use Gi.Set, keyed by "AcGiImageBasedLightingBackgroundTraits." plus the
 * property name. Nothing is stored in the managed object itself.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    internal sealed class ImpImageBasedLightingBackgroundTraits : ImageBasedLightingBackgroundTraits
    {
        public ImpImageBasedLightingBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public override string Name
        {
            // Name is read as string and Scale and Rotation as int; each getter's type argument
            // has to match the value Set stores under the same key.
            get { return Gi.Get<string>(this, "AcGiImageBasedLightingBackgroundTraits.Name"); }
            set { Gi.Set(this, "AcGiImageBasedLightingBackgroundTraits.Name", value); }
        }

        public override int Scale
        {
            get { return Gi.Get<int>(this, "AcGiImageBasedLightingBackgroundTraits.Scale"); }
            set { Gi.Set(this, "AcGiImageBasedLightingBackgroundTraits.Scale", value); }
        }

        public override int Rotation
        {
            get { return Gi.Get<int>(this, "AcGiImageBasedLightingBackgroundTraits.Rotation"); }
            set { Gi.Set(this, "AcGiImageBasedLightingBackgroundTraits.Rotation", value); }
        }

        public override bool DisplaySceneImage
        {
            get { return Gi.Get<bool>(this, "AcGiImageBasedLightingBackgroundTraits.DisplaySceneImage"); }
            set { Gi.Set(this, "AcGiImageBasedLightingBackgroundTraits.DisplaySceneImage", value); }
        }
    }
}
