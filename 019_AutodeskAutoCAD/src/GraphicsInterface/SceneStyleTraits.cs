using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.SceneGraphManaged;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Abstract; ImpSceneStyleTraits supplies the native-backed setters.
    /// </summary>
    [Wrapper("AcGiSceneStyleTraits")]
    public abstract class SceneStyleTraits : NonEntityTraits
    {
        public abstract VSDisplayShadowType ShadowType { get; set; }
        public abstract bool AmbientShadingOn { get; set; }
        public abstract int ShadowSoftness { get; set; }
        public abstract ObjectId GroundPlaneId { get; set; }
        public abstract PhotographicExposureParameters PhotographicExposureParameters { get; set; }
        public abstract bool IsToneMappingEnabled { get; set; }
    }
}
