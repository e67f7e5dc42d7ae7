/*
 * Sealed SceneStyleTraits that routes every property through the Gi helper. Getters call Gi.Get<T>
 * and setters call Gi.Set, and both use the key "AcGiSceneStyleTraits." followed by the property
 * name. No value is kept on the managed side. Adding a property means adding a matching abstract
 * member to SceneStyleTraits and a get/set pair here with an identical key in both accessors.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    internal sealed class ImpSceneStyleTraits : SceneStyleTraits
    {
        public ImpSceneStyleTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public override VSDisplayShadowType ShadowType
        {
            get { return Gi.Get<VSDisplayShadowType>(this, "AcGiSceneStyleTraits.ShadowType"); }
            set { Gi.Set(this, "AcGiSceneStyleTraits.ShadowType", value); }
        }

        public override bool AmbientShadingOn
        {
            get { return Gi.Get<bool>(this, "AcGiSceneStyleTraits.AmbientShadingOn"); }
            set { Gi.Set(this, "AcGiSceneStyleTraits.AmbientShadingOn", value); }
        }

        public override int ShadowSoftness
        {
            get { return Gi.Get<int>(this, "AcGiSceneStyleTraits.ShadowSoftness"); }
            set { Gi.Set(this, "AcGiSceneStyleTraits.ShadowSoftness", value); }
        }

        /// <summary>
        /// The ground plane is passed as an ObjectId, not as a GroundPlane object.
        /// </summary>
        public override Autodesk.AutoCAD.DatabaseServices.ObjectId GroundPlaneId
        {
            get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.ObjectId>(this, "AcGiSceneStyleTraits.GroundPlaneId"); }
            set { Gi.Set(this, "AcGiSceneStyleTraits.GroundPlaneId", value); }
        }

        /// <summary>
        /// The whole PhotographicExposureParameters value travels under a single key rather than
        /// field by field.
        /// </summary>
        public override PhotographicExposureParameters PhotographicExposureParameters
        {
            get { return Gi.Get<PhotographicExposureParameters>(this, "AcGiSceneStyleTraits.PhotographicExposureParameters"); }
            set { Gi.Set(this, "AcGiSceneStyleTraits.PhotographicExposureParameters", value); }
        }

        /// <summary>
        /// Only this property has no matching setter among those SceneStyle shows.
        /// </summary>
        public override bool IsToneMappingEnabled
        {
            get { return Gi.Get<bool>(this, "AcGiSceneStyleTraits.IsToneMappingEnabled"); }
            set { Gi.Set(this, "AcGiSceneStyleTraits.IsToneMappingEnabled", value); }
        }
    }
}
