/*
 * Abstract NonEntityTraits declaring read-write shadow type, ambient shading, shadow softness,
 * ground plane id, photographic exposure and tone mapping. ImpSceneStyleTraits implements all six
 * with string-keyed Gi calls.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiSceneStyleTraits")]
    public abstract class SceneStyleTraits : NonEntityTraits
    {
        protected internal SceneStyleTraits(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public abstract VSDisplayShadowType ShadowType { get; set; }
        public abstract bool AmbientShadingOn { get; set; }
        public abstract int ShadowSoftness { get; set; }
        public abstract ObjectId GroundPlaneId { get; set; }
        public abstract PhotographicExposureParameters PhotographicExposureParameters { get; set; }
        public abstract bool IsToneMappingEnabled { get; set; }
    }
}
