using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Internal concrete wrapper over a native pointer; each override is sealed.
    /// </summary>
    internal sealed class ImpSceneStyleTraits : SceneStyleTraits
    {
        public ImpSceneStyleTraits(IntPtr unmanagedPointer, bool autoDelete) { }
        public sealed override VSDisplayShadowType ShadowType { set { } }
        public sealed override bool AmbientShadingOn { set { } }
        public sealed override int ShadowSoftness { set { } }
        public sealed override Autodesk.AutoCAD.DatabaseServices.ObjectId GroundPlaneId { set { } }
        public sealed override PhotographicExposureParameters PhotographicExposureParameters { set { } }
        public sealed override bool IsToneMappingEnabled { set { } }
    }
}
